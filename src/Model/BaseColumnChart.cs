/*
 * Builds a complete charting-toolkit Chart in code for a view to bind to, plotting a resistance
 * column and a voltage column for each cell in RVData, plus two horizontal level lines from
 * ModaLLPoint and IdealLLPoint. ViewChart reads the current scale, width, title, visibility and
 * label-index properties at call time. It builds styles and templates, partly from XAML strings,
 * and publishes the new chart through ColumnChart, which raises a change notification. In this
 * class, only setting LineLevelVisibility rebuilds the chart automatically, so every other setting
 * takes effect at the next ViewChart call. The constructor assigns defaults in an order that ends
 * in the first build.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;
using System.Threading;
using System.Windows.Markup;

namespace ChartBuilder.Model
{
    /// <summary>
    /// View model whose only output is the Chart exposed through ColumnChart; each rebuild replaces
    /// that object instead of editing the one already shown.
    /// </summary>
    internal class BaseColumnChart : BaseViewModel
    {
        #region Member variable
        private Chart _columnChart;
        /// <summary>
        /// Backing field for LineLevelVisibility; its setter rebuilds the chart, so a later write
        /// here would not reach the view until the next ViewChart call.
        /// </summary>
        private Visibility _lineLevelVisibility;
        /// <summary>
        /// Created non-null so a chart built before any data arrives gets an empty
        /// ObservableCollection as its column source, not null.
        /// </summary>
        private ObservableCollection<ChartBuilder.CellData> _rvData = new ObservableCollection<ChartBuilder.CellData>();
        /// <summary>
        /// Lookup keys for the resistance series legend text, passed to rm.GetString; ViewChart
        /// indexes this array with SelectedParameterIndex, so only 0 to 3 are valid and any other
        /// value throws IndexOutOfRangeException during the build.
        /// </summary>
        private string[] legendParameterLabel = new string[] { "ParamImpedance", "ParamResistance", "ParamReactance", "ParamAngle" };
        #endregion 

        #region Public_property
        /// <summary>
        /// Points for the red level line, read through PointX and PointY; a List raises no
        /// collection-change events, so edits made after a build reach the chart only when
        /// ViewChart runs again and hands the current contents to a new series.
        /// </summary>
        public List<ChartBuilder.LevelLinePoint> ModaLLPoint { get; set; }
        /// <summary>
        /// Points for the blue level line, with the same build-time rule as ModaLLPoint.
        /// </summary>
        public List<ChartBuilder.LevelLinePoint> IdealLLPoint { get; set; }
        /// <summary>
        /// Index into legendParameterLabel choosing the resistance series title; the constructor
        /// sets 1, which selects the second key.
        /// </summary>
        public int SelectedParameterIndex { get; set; }

        /// <summary>
        /// The assignment order matters: WidthOfChart must be set before LineLevelVisibility,
        /// because that setter runs ViewChart and the chart it builds reads the width at that
        /// moment. ChartTitle is still null and every scale value is still 0 in this first chart.
        /// </summary>
        public BaseColumnChart()
        {
            SelectedParameterIndex = 1;
            ModaLLPoint = new List<ChartBuilder.LevelLinePoint>();
            IdealLLPoint = new List<ChartBuilder.LevelLinePoint>();
            // Temporary empty chart that keeps ColumnChart non-null; the next-but-one assignment
            // replaces it through ViewChart.
            ColumnChart = new Chart();
            WidthOfChart = 500;
            // This setter triggers the first ViewChart. IdealLevelVisibility is only set on the
            // following line, so the ideal line series in this first chart takes whatever
            // IdealLevelVisibility returns before that assignment.
            LineLevelVisibility = Visibility.Hidden;
            // IdealLevelVisibility has no rebuild in its setter here, so this value appears only
            // in charts built after this point.
            IdealLevelVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// The object the view binds to; every ViewChart call assigns a freshly built Chart here
        /// and raises ColumnChart.
        /// </summary>
        public Chart ColumnChart
        {
            get { return _columnChart; }
            set
            {
                _columnChart = value;
                RaisePropertyChanged("ColumnChart");
            }
        }

        /// <summary>
        /// Shared item source for both column series. Replacing the collection raises RVData but
        /// does not rebuild, so the displayed series keep the old collection until ViewChart runs;
        /// adding to the current ObservableCollection is seen by the series directly.
        /// </summary>
        public ObservableCollection<ChartBuilder.CellData> RVData
        {
            get { return _rvData; }
            set
            {
                _rvData = value;
                RaisePropertyChanged("RVData");
            }
        }

        /// <summary>
        /// Scale of the resistance axis, also reused by both level-line axes so the lines sit on
        /// the same vertical scale as the resistance columns; for example, with MinScaleR 0 and
        /// MaxScaleR 10, a level point with PointY 5 lines up with the top of a resistance column
        /// of value 5.
        /// </summary>
        public double MaxScaleR { get; set; }
        public double MinScaleR { get; set; }
        public double IntervalR { get; set; }
        /// <summary>
        /// Scale of the voltage axis, which is independent of the resistance scale, so voltage and
        /// resistance columns of equal height can stand for different values.
        /// </summary>
        public double MaxScaleV { get; set; }
        public double MinScaleV { get; set; }
        public double IntervalV { get; set; }
        public string ChartTitle { get; set; }
        /// <summary>
        /// Pixel width given to each new chart; the height is fixed at 530 inside ViewChart.
        /// </summary>
        public int WidthOfChart { get; set; }
        #endregion

        #region PrivateProperty
        /// <summary>
        /// Read on every call, so each string lookup in ViewChart uses the UI culture of the thread
        /// that runs the build.
        /// </summary>
        private CultureInfo Culture { get { return Thread.CurrentThread.CurrentUICulture; } }
        #endregion

        #region Public_Logic
        /// <summary>
        /// Visibility of the red level line. Unlike the other settings, writing it raises the
        /// notification and then rebuilds the whole chart, which is also how the constructor
        /// produces the first chart.
        /// </summary>
        public Visibility LineLevelVisibility
        {
            get { return _lineLevelVisibility; }
            set
            {
                _lineLevelVisibility = value;
                RaisePropertyChanged("LineLevelVisibility");
                ViewChart();
            }
        }

        /// <summary>
        /// Virtual so a derived type can supply its own storage or behaviour; ViewChart reads it
        /// only while building the ideal line series.
        /// </summary>
        public virtual Visibility IdealLevelVisibility { get; set; }
        public virtual double IdealResistance { get; set; }

        /// <summary>
        /// Builds a new chart from scratch, leaving the previous chart object untouched, and swaps
        /// it in at the end through ColumnChart so the view sees one complete replacement. The
        /// order of the series added below decides the legend order and the left-to-right slot each
        /// column series gets within a category.
        /// </summary>
        public void ViewChart()
        {
            Chart colChart = new Chart
            {
                Name = "ColSerias",
                BorderThickness = new Thickness(0),
                LegendTitle = ChartTitle,
                Background = Brushes.White,
                Width = WidthOfChart,
                Height = 530,
                Padding = new Thickness(0)
            };
            // Transparent plot area, so the chart's white Background shows through behind the
            // columns.
            colChart.PlotAreaStyle = new Style(typeof(Grid));
            colChart.PlotAreaStyle.Setters.Add(new Setter(Panel.BackgroundProperty, Brushes.Transparent));
            // Legend gets side margins and no visible border or fill, so it blends into the white
            // chart.
            colChart.LegendStyle = new Style(typeof(Legend));
            colChart.LegendStyle.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(15, 0, 15, 0)));
            colChart.LegendStyle.Setters.Add(new Setter(Control.BorderBrushProperty, Brushes.Transparent));
            colChart.LegendStyle.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.Transparent));
            // Title style applies to the legend title, because the custom template below binds the
            // Legend's TitleStyle to the chart's TitleStyle.
            colChart.TitleStyle = new Style(typeof (Title));
            colChart.TitleStyle.Setters.Add(new Setter(Control.FontSizeProperty, 22D));
            colChart.TitleStyle.Setters.Add(new Setter(Control.FontFamilyProperty, new FontFamily("Arial")));
            colChart.TitleStyle.Setters.Add(new Setter(Control.FontStyleProperty, FontStyles.Italic));
            colChart.TitleStyle.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(10, 0, 0, 5)));
            // This initial template is replaced at once by the parsed one below; the ParserContext
            // supplies the default WPF namespace and the three toolkit prefixes that the XAML
            // string uses.
            ControlTemplate chartAreaControlTemplate = new ControlTemplate(typeof(Chart));
            ParserContext parserContext = new ParserContext();
            parserContext.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            parserContext.XmlnsDictionary.Add("visualizationToolkit",
                "clr-namespace:System.Windows.Controls.DataVisualization;assembly=System.Windows.Controls.DataVisualization.Toolkit");
            parserContext.XmlnsDictionary.Add("chartPrimitive",
                "clr-namespace:System.Windows.Controls.DataVisualization.Charting.Primitives;assembly=System.Windows.Controls.DataVisualization.Toolkit");
            parserContext.XmlnsDictionary.Add("chartingToolkit",
                "clr-namespace:System.Windows.Controls.DataVisualization.Charting;assembly=System.Windows.Controls.DataVisualization.Toolkit");
            // Template with two rows: the legend, titled with ChartTitle, sits at the top left in
            // an Auto-height row, and the chart area fills the rest. The plot-area Grid uses
            // ZIndex -1 so it stays behind the series, and the zero-thickness Border sits above
            // them at ZIndex 10.
            chartAreaControlTemplate = (ControlTemplate)XamlReader.Parse(
                "<ControlTemplate TargetType=\"chartingToolkit:Chart\">\r\n" +
                 "<Border BorderBrush = \"{TemplateBinding BorderBrush}\" BorderThickness = \"{TemplateBinding BorderThickness}\"\r\n" +
                        "Background = \"{TemplateBinding Background}\" Padding = \"{TemplateBinding Padding}\">\r\n" +
                 "<Grid>\r\n" +
                     "<Grid.RowDefinitions>\r\n" +
                     "<RowDefinition Height = \"Auto\"/>\r\n" +
                     "<RowDefinition Height = \"*\"/>\r\n" +
                     "</Grid.RowDefinitions>\r\n   " +
                     "<visualizationToolkit:Legend Name = \"Legend\" Grid.Row = \"0\" HorizontalAlignment = \"Left\"" +
                                       " Style = \"{TemplateBinding LegendStyle}\"\r\n                       " +
                                       "Title = \"{TemplateBinding LegendTitle}\" TitleStyle = \"{TemplateBinding TitleStyle}\"" +
                                       " Width = \"Auto\" Height = \"Auto\"/>\r\n" +
                     "<chartPrimitive:EdgePanel Name = \"ChartArea\" Margin = \"0,5\" Grid.Row = \"1\" Style = \"{TemplateBinding ChartAreaStyle}\">\r\n" +
                     "<Grid Style = \"{TemplateBinding PlotAreaStyle}\" Panel.ZIndex = \"-1\"/>\r\n" +
                     "<Border BorderBrush = \"#FF919191\" BorderThickness = \"0\" Panel.ZIndex = \"10\"/>\r\n" +
                     "</chartPrimitive:EdgePanel>\r\n" +
                "</Grid>\r\n" +
                "</Border>\r\n" +
                "</ControlTemplate>",
                parserContext);
            Style chartStyle = new Style(typeof(Chart));
            chartStyle.Setters.Add(new Setter(Control.TemplateProperty, chartAreaControlTemplate));
            colChart.Style = chartStyle;
            // Font and margin for the cell labels under each category on the X axis.
            Style cellAxisStyle = new Style(typeof(AxisLabel));
            cellAxisStyle.Setters.Add(new Setter(Control.FontFamilyProperty, new FontFamily("Arial")));
            cellAxisStyle.Setters.Add(new Setter(Control.FontSizeProperty, 16D));
            cellAxisStyle.Setters.Add(new Setter(Control.FontStyleProperty, FontStyles.Italic));
            cellAxisStyle.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(0, 5, 0, 5)));
            // One category per distinct CellName value, since both column series use CellName as
            // their independent value; the axis title is looked up under the ChartCellNumber key.
            colChart.Axes.Add(new CategoryAxis()
            {
                Orientation = AxisOrientation.X,
                Title = rm.GetString("ChartCellNumber", Culture),
                FontSize = 22D,
                FontStyle = FontStyles.Italic,
                Margin = new Thickness(0, 0, 0, 5),
                AxisLabelStyle = cellAxisStyle
            });
            ControlTemplate resVoltLegendItemControlTemplate = new ControlTemplate(typeof(LegendItem));
            // New context without the chartPrimitive prefix; the legend item and data point
            // templates parsed with it only use the default, visualizationToolkit and
            // chartingToolkit namespaces.
            parserContext = new ParserContext();
            parserContext.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            parserContext.XmlnsDictionary.Add("visualizationToolkit",
                "clr-namespace:System.Windows.Controls.DataVisualization;assembly=System.Windows.Controls.DataVisualization.Toolkit");
            parserContext.XmlnsDictionary.Add("chartingToolkit",
                "clr-namespace:System.Windows.Controls.DataVisualization.Charting;assembly=System.Windows.Controls.DataVisualization.Toolkit");
            // Legend swatch is a 25 by 15 rectangle filled through a data binding to Background
            // rather than a template binding, followed by the series title as text.
            resVoltLegendItemControlTemplate = (ControlTemplate)XamlReader.Parse(
                "<ControlTemplate TargetType=\"chartingToolkit:LegendItem\">\r\n" +
                "<Border>\r\n" +
                    "<StackPanel>\r\n" +
                        "<StackPanel Orientation = \"Horizontal\">\r\n" +
                            "<Rectangle Width = \"25\" Height = \"15\" Fill = \"{Binding Background}\" Stroke = \"Black\" StrokeThickness = \"1\"/>\r\n" +
                            "<visualizationToolkit:Title Content = \"{TemplateBinding Content}\" Margin = \"10,0,0,0\" FontFamily = \"Arial\" FontSize = \"16\" FontStyle = \"Italic\"/>\r\n" +
                        "</StackPanel>\r\n" +
                    "</StackPanel>\r\n" +
                "</Border>\r\n" +
                "</ControlTemplate>",
                parserContext);

            // One legend item style shared by both column series so their legend entries look
            // alike.
            Style resVoltlegendItemStyle = new Style(typeof(LegendItem));
            resVoltlegendItemStyle.Setters.Add(new Setter(Control.TemplateProperty, resVoltLegendItemControlTemplate));
            // Resistance columns: the title comes from legendParameterLabel at
            // SelectedParameterIndex, and the values come from CellResistance. The fill is a 5 by
            // 5 tiled pattern rotated by -45 degrees, giving diagonal hatching. The template draws
            // a 15-wide bar aligned to the right of its slot and pushed 4 units further right, and
            // shows the formatted value above the bar. The axis is on the left with grid lines but
            // is hidden, so only the grid lines appear.
            colChart.Series.Add(new ColumnSeries()
            {
                Name = "Resistance",
                Title = rm.GetString(legendParameterLabel[SelectedParameterIndex], Culture),
                ItemsSource = RVData,
                DependentValuePath = "CellResistance",
                IndependentValuePath = "CellName",
                LegendItemStyle = resVoltlegendItemStyle,
                DataPointStyle = new Style(typeof(ColumnDataPoint))
                {
                    Setters =
                                {
                                    new Setter(Control.BackgroundProperty,XamlReader.Parse(
                                    "<DrawingBrush xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'\r\n" + 
                                    "TileMode=\"Tile\" Viewport=\"0,0,5,5\" Stretch=\"Fill\" Viewbox=\"0,0,1,1\" ViewportUnits=\"Absolute\">\r\n" +
                                    "<DrawingBrush.Transform>\r\n" +
                                        "<RotateTransform CenterX = \"0.5\" CenterY = \"0.5\" Angle = \"-45\"/>\r\n" +
                                    "</DrawingBrush.Transform>\r\n" +
                                    "<DrawingBrush.Drawing>\r\n" +
                                    "<DrawingGroup>\r\n" +
                                    "<GeometryDrawing>\r\n" +
                                    "<GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryGroup>\r\n" +
                                        "<LineGeometry StartPoint = \"1,0\" EndPoint = \"1,1\"/>\r\n" +
                                    "</GeometryGroup>\r\n" +
                                    "</GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryDrawing.Pen>\r\n" +
                                        "<Pen Thickness = \"1\" Brush = \"#FF4F9DFB\"/>\r\n" +
                                    "</GeometryDrawing.Pen>\r\n" +
                                    "</GeometryDrawing>\r\n" +
                                    "<GeometryDrawing>\r\n" +
                                    "<GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryGroup>\r\n" +
                                        "<LineGeometry StartPoint = \"1,0\" EndPoint = \"1,1\"/>\r\n" +
                                    "</GeometryGroup>\r\n" +
                                    "</GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryDrawing.Pen>\r\n" +
                                        "<Pen Thickness = \"6\" Brush = \"Transparent\"/>\r\n" +
                                    "</GeometryDrawing.Pen>\r\n" +
                                    "</GeometryDrawing>\r\n" +
                                    "</DrawingGroup>\r\n" +
                                    "</DrawingBrush.Drawing>\r\n" +
                                    "</DrawingBrush>")),
                                    new Setter(Control.TemplateProperty,XamlReader.Parse(
                                    "<ControlTemplate TargetType=\"chartingToolkit:ColumnDataPoint\">\r\n" +
                                    "<Grid Margin = \"0,0,-4,0\" Width = \"15\" HorizontalAlignment = \"Right\">\r\n" +
                                    "<Rectangle Fill = \"{TemplateBinding Background}\" Stroke = \"#FF727272\"/>\r\n" +
                                    "<TextBlock Text = \"{TemplateBinding FormattedDependentValue}\" HorizontalAlignment = \"Center\"\r\n" +
                                        "Foreground = \"Black\" Margin = \"-10,-20,-10,0\" FontFamily = \"Arial\" FontSize = \"14\"\r\n" +
                                        "FontStyle = \"Italic\" FontStretch = \"Normal\" LineStackingStrategy = \"MaxHeight\" VerticalAlignment = \"Top\"/>\r\n" +
                                    "</Grid>\r\n" +
                                    "</ControlTemplate>",
                                        parserContext))
                                }
                },
                DependentRangeAxis = new LinearAxis()
                {
                    Orientation = AxisOrientation.Y,
                    Width = 30,
                    Minimum = MinScaleR,
                    Maximum = MaxScaleR,
                    Interval = IntervalR,
                    Location = AxisLocation.Left,
                    ShowGridLines = true,
                    Visibility = Visibility.Hidden
                }
            });
            // Voltage columns from CellVoltage, titled by the ChartVoltage key. The hatching is
            // rotated by +45 degrees and uses a different stroke colour, so its stripes run
            // opposite to the resistance stripes. The bar is aligned left and pushed 4 units left,
            // toward the resistance bar, and uses its own hidden right-hand axis with no grid
            // lines.
            colChart.Series.Add(new ColumnSeries()
            {
                Name = "Voltage",
                Title = rm.GetString("ChartVoltage", Culture),
                ItemsSource = RVData,
                DependentValuePath = "CellVoltage",
                IndependentValuePath = "CellName",
                LegendItemStyle = resVoltlegendItemStyle,
                DataPointStyle = new Style(typeof(ColumnDataPoint))
                {
                    Setters =
                                {
                                    new Setter(Control.BackgroundProperty,XamlReader.Parse(
                                    "<DrawingBrush xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' TileMode=\"Tile\" Viewport=\"0,0,5,5\" Stretch=\"Fill\" Viewbox=\"0,0,1,1\" ViewportUnits=\"Absolute\">\r\n" +
                                    "<DrawingBrush.Transform>\r\n" +
                                        "<RotateTransform CenterX = \"0.5\" CenterY = \"0.5\" Angle = \"45\"/>\r\n" +
                                    "</DrawingBrush.Transform>\r\n" +
                                    "<DrawingBrush.Drawing>\r\n" +
                                    "<DrawingGroup>\r\n" +
                                    "<GeometryDrawing>\r\n" +
                                    "<GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryGroup>\r\n" +
                                        "<LineGeometry StartPoint = \"0,0\" EndPoint = \"0,1\"/>\r\n" +
                                    "</GeometryGroup>\r\n" +
                                    "</GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryDrawing.Pen>\r\n" +
                                        "<Pen Thickness = \"1\" Brush = \"#FFFF8C4A\"/>\r\n" +
                                    "</GeometryDrawing.Pen>\r\n" +
                                    "</GeometryDrawing>\r\n" +
                                    "<GeometryDrawing>\r\n" +
                                    "<GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryGroup>\r\n" +
                                        "<LineGeometry StartPoint = \"1,0\" EndPoint = \"1,1\"/>\r\n" +
                                    "</GeometryGroup>\r\n" +
                                    "</GeometryDrawing.Geometry>\r\n" +
                                    "<GeometryDrawing.Pen>\r\n" +
                                        "<Pen Thickness = \"6\" Brush = \"Transparent\"/>\r\n" +
                                    "</GeometryDrawing.Pen>\r\n" +
                                    "</GeometryDrawing>\r\n" +
                                    "</DrawingGroup>\r\n" +
                                    "</DrawingBrush.Drawing>\r\n" +
                                    "</DrawingBrush>")),
                                    new Setter(Control.TemplateProperty,XamlReader.Parse(
                                    "<ControlTemplate TargetType=\"chartingToolkit:ColumnDataPoint\">\r\n" +
                                    "<Grid Margin = \"-4,0,0,0\" Width = \"15\" HorizontalAlignment = \"Left\">\r\n" +
                                    "<Rectangle Fill = \"{TemplateBinding Background}\" Stroke = \"#FF727272\"/>\r\n" +
                                    "<TextBlock Text = \"{TemplateBinding FormattedDependentValue}\" HorizontalAlignment = \"Center\"\r\n" +
                                        "Foreground = \"Black\" Margin = \"-10,-20,-10,0\" FontFamily = \"Arial\" FontSize = \"14\"\r\n" +
                                        "FontStyle = \"Italic\"/>\r\n" +
                                    "</Grid>\r\n" +
                                    "</ControlTemplate>",
                                        parserContext))
                                }
                },
                DependentRangeAxis = new LinearAxis()
                {
                    Orientation = AxisOrientation.Y,
                    Width = 30,
                    Minimum = MinScaleV,
                    Maximum = MaxScaleV,
                    Interval = IntervalV,
                    Location = AxisLocation.Right,
                    ShowGridLines = false,
                    Visibility = Visibility.Hidden
                }
            });
            // A null template removes the legend entry, so the two level lines take no space in
            // the legend.
            Style nullLegendItemStyle = new Style(typeof(LegendItem));
            nullLegendItemStyle.Setters.Add(new Setter(Control.TemplateProperty, null));
            // Red level line plotted against a hidden axis on the resistance scale. The null
            // DataPoint template hides point markers, while the Background setter supplies the
            // line's red colour. Interval 0 is passed unchanged to the axis. The line's visibility
            // comes from LineLevelVisibility at build time.
            colChart.Series.Add(new LineSeries()
            {
                Name = "ModaLevelLine",
                ItemsSource = ModaLLPoint,
                DependentValuePath = "PointY",
                IndependentValuePath = "PointX",
                Visibility = LineLevelVisibility,
                LegendItemStyle = nullLegendItemStyle,
                DataPointStyle = new Style(typeof(DataPoint))
                {
                    Setters =
                        {
                            new Setter(Control.BackgroundProperty,Brushes.Red),
                            new Setter(Control.TemplateProperty,null)
                        }
                },
                DependentRangeAxis = new LinearAxis()
                {
                    Orientation = AxisOrientation.Y,
                    Minimum = MinScaleR,
                    Maximum = MaxScaleR,
                    Interval = 0,
                    Visibility = Visibility.Hidden
                }
            });
            // Blue counterpart of the red level line, drawn from IdealLLPoint on the same
            // resistance scale; its visibility is read from IdealLevelVisibility when the chart is
            // built.
            colChart.Series.Add(new LineSeries()
            {
                Name = "IdealLevelLine",
                ItemsSource = IdealLLPoint,
                DependentValuePath = "PointY",
                IndependentValuePath = "PointX",
                Visibility = IdealLevelVisibility,
                LegendItemStyle = nullLegendItemStyle,
                DataPointStyle = new Style(typeof(DataPoint))
                {
                    Setters =
                        {
                            new Setter(Control.BackgroundProperty,Brushes.Blue),
                            new Setter(Control.TemplateProperty,null)
                        }
                },
                DependentRangeAxis = new LinearAxis()
                {
                    Orientation = AxisOrientation.Y,
                    Minimum = MinScaleR,
                    Maximum = MaxScaleR,
                    Interval = 0,
                    Visibility = Visibility.Hidden
                }
            });
            // Publishing only after every series is added means the view never binds to a partly
            // built chart; the setter raises ColumnChart for the binding.
            ColumnChart = colChart;
        }
        #endregion
    }
}
