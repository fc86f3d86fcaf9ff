using System.Windows;
using System.Windows.Input;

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
            DataContext = new ViewModelCHB();
            // The bindings sit in the window, so they outlive the language switch that replaces its content.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Open, ViewModelCHB.OpenCmd));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Save, ViewModelCHB.SaveCmd));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Close, ViewModelCHB.CloseCmd));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, ViewModelCHB.AboutCmd));
            CommandBindings.Add(new CommandBinding(NavigationCommands.Refresh, ViewModelCHB.UpdateContent));
        }
    }
}
