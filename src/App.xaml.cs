/*
 * Sets the thread culture from the saved language setting when the application starts, and writes
 * the settings back when it exits.
 */
using ChartBuilder.Properties;
using System;
using System.Globalization;
using System.Threading;
using System.Windows;

namespace ChartBuilder
{
    /// <summary>
    /// Логика взаимодействия для App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            Startup += (sender, e) =>
            {
                // An empty setting falls back to en-US, and because settings are saved on exit,
                // that default is then stored.
                if (string.IsNullOrEmpty(Settings.Default.AppLanguage))
                {
                    Settings.Default.AppLanguage = "en-US";
                }

                Action<CultureInfo> setCulture = (culture) =>
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = culture;
                };
                setCulture(new CultureInfo(Settings.Default.AppLanguage));
            };

            Exit += (sender, e) => Settings.Default.Save();
        }
    }
}
