using System.Windows;

namespace ChartBuilder
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Hosts the application views.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
