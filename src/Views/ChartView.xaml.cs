using System.Windows.Controls;

namespace ChartBuilder.Views
{
    /// <summary>
    /// Логика взаимодействия для ChartView.xaml
    /// </summary>
    public partial class ChartView : UserControl
    {
        /// <summary>
        /// Hosts the chart.
        /// </summary>
        public ChartView()
        {
            InitializeComponent();
        }
    }
}
