using System.Windows.Controls;

namespace ChartBuilder.Views
{
    /// <summary>
    /// Логика взаимодействия для MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Hosts the main controls.
        /// </summary>
        public MainView()
        {
            InitializeComponent();
        }
    }
}
