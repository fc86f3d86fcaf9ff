// Stand-in for the WPF Toolkit's chart renderer (System.Windows.Controls.DataVisualization.Toolkit),
// which the NuGet registry does not serve. It is not rebuilt and draws nothing: it holds only the
// types and members that ChartBuilder sets, binds or names in its templates, so the program runs.
using System.Collections;
using System.Collections.ObjectModel;

namespace System.Windows.Controls.DataVisualization
{
    public class Legend : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(object), typeof(Legend));
        public static readonly DependencyProperty TitleStyleProperty = DependencyProperty.Register("TitleStyle", typeof(Style), typeof(Legend));

        public object Title { get => GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Style TitleStyle { get => (Style)GetValue(TitleStyleProperty); set => SetValue(TitleStyleProperty, value); }
    }

    public class Title : ContentControl { }
}

namespace System.Windows.Controls.DataVisualization.Charting
{
    public enum AxisOrientation { X, Y }

    public enum AxisLocation { Left, Right }

    /// <summary>
    /// Chart in this stub only stores its titles, styles, axes and series and draws nothing, while
    /// the toolkit chart lays out and plots them.
    /// </summary>
    public class Chart : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(object), typeof(Chart));
        public static readonly DependencyProperty LegendTitleProperty = DependencyProperty.Register("LegendTitle", typeof(object), typeof(Chart));
        public static readonly DependencyProperty LegendStyleProperty = DependencyProperty.Register("LegendStyle", typeof(Style), typeof(Chart));
        public static readonly DependencyProperty TitleStyleProperty = DependencyProperty.Register("TitleStyle", typeof(Style), typeof(Chart));
        public static readonly DependencyProperty PlotAreaStyleProperty = DependencyProperty.Register("PlotAreaStyle", typeof(Style), typeof(Chart));
        public static readonly DependencyProperty ChartAreaStyleProperty = DependencyProperty.Register("ChartAreaStyle", typeof(Style), typeof(Chart));

        public object Title { get => GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public object LegendTitle { get => GetValue(LegendTitleProperty); set => SetValue(LegendTitleProperty, value); }
        public Style LegendStyle { get => (Style)GetValue(LegendStyleProperty); set => SetValue(LegendStyleProperty, value); }
        public Style TitleStyle { get => (Style)GetValue(TitleStyleProperty); set => SetValue(TitleStyleProperty, value); }
        public Style PlotAreaStyle { get => (Style)GetValue(PlotAreaStyleProperty); set => SetValue(PlotAreaStyleProperty, value); }
        public Style ChartAreaStyle { get => (Style)GetValue(ChartAreaStyleProperty); set => SetValue(ChartAreaStyleProperty, value); }

        public Collection<Axis> Axes { get; } = new Collection<Axis>();
        public Collection<DataPointSeries> Series { get; } = new Collection<DataPointSeries>();
    }

    /// <summary>
    /// Orientation, Location, Title and ShowGridLines are plain properties here, so a XAML binding
    /// that targets them fails; in the toolkit they are dependency properties.
    /// </summary>
    public class Axis : Control
    {
        public AxisOrientation Orientation { get; set; }
        public AxisLocation Location { get; set; }
        public object Title { get; set; }
        public Style AxisLabelStyle { get; set; }
        public bool ShowGridLines { get; set; }
    }

    public class CategoryAxis : Axis { }

    public class LinearAxis : Axis
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double?), typeof(LinearAxis));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double?), typeof(LinearAxis));
        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval", typeof(double?), typeof(LinearAxis));

        public double? Minimum { get => (double?)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public double? Maximum { get => (double?)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        public double? Interval { get => (double?)GetValue(IntervalProperty); set => SetValue(IntervalProperty, value); }
    }

    public class AxisLabel : Control { }

    public class LegendItem : ContentControl { }

    /// <summary>
    /// FormattedDependentValue is a writable property that nothing here sets, so it stays null; the
    /// toolkit point computes it from its dependent value.
    /// </summary>
    public class DataPoint : Control
    {
        public static readonly DependencyProperty FormattedDependentValueProperty = DependencyProperty.Register("FormattedDependentValue", typeof(string), typeof(DataPoint));

        public string FormattedDependentValue { get => (string)GetValue(FormattedDependentValueProperty); set => SetValue(FormattedDependentValueProperty, value); }
    }

    public class ColumnDataPoint : DataPoint { }

    /// <summary>
    /// A series of points taken from ItemsSource: IndependentValuePath names the category, and
    /// DependentValuePath the value on DependentRangeAxis.
    /// </summary>
    public class DataPointSeries : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(DataPointSeries));

        public object Title { get; set; }
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string DependentValuePath { get; set; }
        public string IndependentValuePath { get; set; }
        public Style LegendItemStyle { get; set; }
        public Style DataPointStyle { get; set; }
        public Axis DependentRangeAxis { get; set; }
    }

    public class ColumnSeries : DataPointSeries { }

    public class LineSeries : DataPointSeries { }
}

namespace System.Windows.Controls.DataVisualization.Charting.Primitives
{
    public class EdgePanel : Panel { }
}
