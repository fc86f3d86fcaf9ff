/*
 * Holds the state behind a chart of per-cell measurements. A model loads text lines, and the user
 * picks a group (PrimNumber), a frequency, a measured parameter and a sort order. BuildGraph turns
 * the matching rows into Data (every cell, with a visibility flag) and RVData (visible cells
 * only). ViewChart then derives axis bounds and chart width from RVData and raises notifications
 * so the bound chart, title, mode line and scatter figure are re-read. Mode and ScatterParameter
 * are recomputed from RVData on every read. The static command handlers reach the view model,
 * window or panel through the command parameter, and a file must load before any selection yields
 * rows.
 */
using ChartBuilder.Model;
using ChartBuilder.Properties;
using ChartBuilder.Views;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace ChartBuilder
{
    internal class ViewModelCHB : BaseViewModel
    {
        // После проверки сборок: IsMediumBase = false (Стандартная версия ViewModel)
        //                        IsMediumBase = true  (Модифицированная версия ViewModel медного завода)
        private const bool isMediumBase = true;

        /// <summary>
        /// Source rows, filled by LoadData in OpenCmd and filtered by PrimNumber and Frequency in
        /// the list properties and in BuildGraph.
        /// </summary>
        public ModelColumnChart _model;

        /// <summary>
        /// Visible cells only, rebuilt as fresh copies by BuildGraph; ViewChart may append a
        /// temporary ideal-level cell and removes it again, so the collection is one item longer
        /// only while scaling.
        /// </summary>
        public ObservableCollection<Model.CellData> RVData { get; set; } = new ObservableCollection<Model.CellData>();
        /// <summary>
        /// Every cell of the current group and frequency with its IsVisible flag; BuildGraph with
        /// is_clone true reads the previous contents by serial number to keep those flags.
        /// </summary>
        public ObservableCollection<Model.CellData> Data { get; set; } = new ObservableCollection<Model.CellData>();
        /// <summary>
        /// When true, ViewChart keeps the user's MinScale, MaxScale and Interval instead of
        /// computing them.
        /// </summary>
        public bool IsFixYRange { get; set; } = false;
        /// <summary>
        /// Pixel width recomputed by ViewChart as 50 per cell plus 120, never below 320.
        /// </summary>
        public int WidthOfChart { get; set; } = 500;

        public ViewModelCHB() => _model = new ModelColumnChart();

        public bool IsMediumBase

        {
            get { return isMediumBase; }
        }

        public string Version
        {
            get { return (isMediumBase == true ? "1.6.1" : "1.6"); }
        }

        public Dictionary<string, string> ListLanguages
        {
            get
            {
                return new Dictionary<string, string>() { { "en-US", "English" }, { "ru-RU", "Русский" } };
            }
        }

        public KeyValuePair<string, string> Language
        {
            get
            {
                // Matches on the first two letters of the UI culture, so en-GB selects English;
                // with no match the default pair with a null key is returned.
                return ListLanguages.FirstOrDefault(item => (Thread.CurrentThread.CurrentUICulture.Name.Substring(0, 2)).Equals(item.Key.Substring(0, 2)));
            }
            set
            {
                if (!Language.Equals(value))
                {
                    // Sets both UI and formatting culture on the current thread, stores the choice
                    // in settings, and replaces the window content with a new MainView so its
                    // strings load again; raising ColumnChart builds a fresh chart.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(value.Key);
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(value.Key);

                    Settings.Default.AppLanguage = value.Key;
                    Settings.Default.Save();

                    Application.Current.MainWindow.Content = new MainView();
                    RaisePropertyChanged("ColumnChart");
                }
            }
        }

        public Chart ColumnChart
        {
            // Builds a new ChartView on every read and returns its content if it is a Chart,
            // otherwise null; raising ColumnChart therefore recreates the chart.
            get { return (new ChartView().Content as Chart); }
        }

        public List<LevelLinePoint> ModeLLPoint
        {
            // One point per visible cell at the same height forms a horizontal line at the
            // estimated mode; Mode is recalculated for each cell.
            get { return RVData.Select(item => new LevelLinePoint() { PointX = item.CellName, PointY = Mode }).ToList(); }
        }

        public List<LevelLinePoint> IdealLLPoint
        {
            // Same shape as ModeLLPoint but at the parsed ideal value.
            get { return RVData.Select(item => new LevelLinePoint() { PointX = item.CellName, PointY = _idealParameter }).ToList(); }
        }

        private string _selectedBattery = string.Empty;

        public List<string> FrequencyItems
        {
            get
            {
                // Frequencies present for the selected group, distinct and in numeric order; rows
                // without a PrimNumber are skipped, and a non-integer frequency makes int.Parse
                // throw.
                return _model.Data
                            .FindAll(item => item.PrimNumber?.Equals(SelectedBattery) ?? false)
                            .Select(item => item.Frequency).Distinct().OrderBy(item => int.Parse(item)).ToList();
            }
        }

        private string _selectedFrequency = string.Empty;

        public string SelectedFrequency
        {
            get { return _selectedFrequency; }
            set
            {
                // Null, empty or unchanged values are ignored; a change rebuilds with is_clone
                // true so hidden cells stay hidden. The setter raises no notification itself, so
                // callers do.
                if ((string.IsNullOrEmpty(value) || value.Equals(SelectedFrequency)).Equals(false))
                {
                    _selectedFrequency = value;
                    BuildGraph(true);
                }
            }
        }

        public List<string> BatteryNumbers
        {
            // Distinct group numbers in numeric order, a null number sorting as 0.
            get { return _model.Data.Select(item => item.PrimNumber).Distinct().OrderBy(item => int.Parse(item ?? "0")).ToList(); }
        }

        public string SelectedBattery
        {
            get { return _selectedBattery; }
            set
            {
                if ((string.IsNullOrEmpty(value) || value.Equals(SelectedBattery)).Equals(false))
                {
                    _selectedBattery = value;
                    RaisePropertyChanged("FrequencyItems");
                    // Picks the highest frequency; if it differs from the current one its setter
                    // already runs BuildGraph(true), and the BuildGraph() below rebuilds again
                    // with every cell visible.
                    SelectedFrequency = FrequencyItems.LastOrDefault();
                    RaisePropertyChanged("SelectedFrequency");
                    BuildGraph();
                }
            }
        }

        private int _parameterIndex = 1;

        public int SelectedParameterIndex
        {
            get { return _parameterIndex; }
            set
            {
                // No equality check, so assigning the same index still rebuilds. Index 0 shows
                // ZValue, 1 RValue, 2 XValue, any other AValue.
                _parameterIndex = value;
                RaisePropertyChanged("SelectedParameterIndex");
                BuildGraph(true);
            }
        }

        /// <summary>
        /// Axis bounds written by ViewChart; MaxScale, MinScale and Interval also serve as inputs
        /// while IsFixYRange is true, and IntervalV is reset to 0 on each redraw.
        /// </summary>
        public double MaxScale { get; set; }

        public double MinScale { get; set; }

        public double Interval { get; set; }

        public double MaxScaleV { get; set; }

        public double MinScaleV { get; set; }

        public double IntervalV { get; set; }

        public string ChartTitle
        {
            // English gives the fixed prefix plus the group number; otherwise the Russian prefix
            // gets a number sign only when a group is selected.
            get { return (Language.Key.Contains("en") ? "Group Parameters " : "Параметры: группа " + (string.IsNullOrEmpty(SelectedBattery) ? string.Empty : "№")) + SelectedBattery; }
        }

        public string ScatterParameter
        {
            get
            {
                return RVData.Any() ? new Func<IEnumerable<double>, double>((data) =>
                {
                    // Spread in percent: (max − min − compensation/500) over the median (mean of
                    // the two middle values for an even count) when IsMediumBase, else over min +
                    // compensation/1000. Example 10, 12, 14, 20 with compensation 0: range 10,
                    // median 13, 10/13·100 = 76.9, shown as 77. No data gives an empty string.
                    return (data.Max() - data.Min() - _scatterCompensation / 500d) / (IsMediumBase
                        ? (data.Count() % 2).Equals(0) ? data.Skip(data.Count() / 2 - 1).Take(2).Average() : data.ElementAt(data.Count() / 2)
                        : data.Min() + _scatterCompensation / 1000d) * 100;
                })(RVData.Select(item => item.CellParameter).OrderBy(item => item)).ToString("F0") : string.Empty;
            }
        }

        /// <summary>
        /// Last accepted compensation; _strCompensation is the text shown in the box, which may be
        /// empty.
        /// </summary>
        private int _scatterCompensation = 0;
        private string _strCompensation = "0";

        public string ScatterCompensation
        {
            get { return _strCompensation; }
            set
            {
                // The raw text is stored first and accepted only as one to four digits (0 to
                // 9999). A non-empty invalid entry reverts the text to the last accepted number;
                // an empty entry stays empty and keeps the old numeric value.
                if (!string.IsNullOrEmpty(_strCompensation = value) && value.All(ch => char.IsDigit(ch)) && (value.Length <= 4))
                {
                    _scatterCompensation = int.Parse(value);
                    RaisePropertyChanged("ScatterParameter");
                }
                else _strCompensation = string.IsNullOrEmpty(value) ? value : _scatterCompensation.ToString();
            }
        }

        private bool _idealLevel = false;

        private bool _lineLevel = false;

        /// <summary>
        /// Parsed ideal level used by IdealLLPoint and by ViewChart's temporary cell; _strParameter
        /// is the text in the box.
        /// </summary>
        private double _idealParameter = 0;
        private string _strParameter = "0";

        public string IdealParameter
        {
            get { return _strParameter; }
            set
            {
                // Commas become dots and the text is parsed with the English culture, so 1,5 and
                // 1.5 both give 1.5, and the normalized text is kept. On failure a non-empty entry
                // reverts to the last value and an empty one stays empty.
                if (double.TryParse(_strParameter = value.Replace(',', '.'), NumberStyles.Any, new CultureInfo("en"), out double result))
                {
                    _idealParameter = result;
                    ViewChart();
                    RaisePropertyChanged("IdealParameter");
                }
                else _strParameter = string.IsNullOrEmpty(value) ? value : _idealParameter.ToString(new CultureInfo("en"));
            }
        }

        public double Mode
        {
            get
            {
                // Mode of grouped data: no cells give 0, one cell gives its value, otherwise the
                // range is split into bins by Sturges' rule, 1 + 3.322·log10(n) rounded by
                // Convert.ToInt32.
                return RVData.Any() ? RVData.Count.Equals(1) ? RVData.First().CellParameter : new Func<double, double, int, double>((minValue, maxValue, numOfIntervals) =>
                {
                    return new Func<double, double>((interval) =>
                    {
                        // When the minimum is non-zero and a bin is wider than its magnitude, the
                        // width shrinks to 10% of |min| and the bin count is recomputed from the
                        // range.
                        if ((minValue.Equals(0).Equals(false)) && (interval > Math.Abs(minValue)))
                        {
                            // Определем для положительных/отрицательных (т.е. интервал >= 10% от величины сопротивления) и 1-2 значений (т.к. обработка выбросов не корректная)
                            interval = 0.1 * Math.Abs(minValue);
                            numOfIntervals = Convert.ToInt32((maxValue - minValue) / interval);
                        }

                        // Bin counts use bounds inclusive on both sides, so a value on a boundary
                        // is counted in both neighbouring bins.
                        return new Func<List<int>, double>((frequencyArray) =>
                        {
                            return new Func<int, double>((maxFreqIndex) =>
                            {
                                // Grouped-mode formula: lower bound + width·(f_k − f_{k−1}) /
                                // (2f_k − f_{k−1} − f_{k+1}). Example 1, 2, 2, 3, 4: 3 bins of
                                // width 1, counts 3, 3, 2; the first fullest bin is 0, padded to
                                // 0, 3, 3, 2, giving 1 + 1·3/(6 − 0 − 3) = 2.
                                return new Func<double, double>((minLimitInterval) =>
                                {
                                    // The fullest bin is the first with the highest count; a zero
                                    // is padded before or after it at an edge so both neighbours
                                    // exist. minLimitInterval was taken from the unpadded index,
                                    // so the increment keeps pointing at the same bin.
                                    if (maxFreqIndex.Equals(0))
                                    {
                                        frequencyArray.Insert(0, 0);
                                        maxFreqIndex++;
                                    }
                                    else if (maxFreqIndex.Equals(frequencyArray.Count - 1))
                                    {
                                        frequencyArray.Add(0);
                                    }

                                    // Моделируем функцию плотности вероятности f(x) через использования
                                    // производной F'(x), где F(x) функция распределения:
                                    // F(x2) = (F(x1)/2 + F(x3)/2 - A)/(1/2 - B), где B = 1/f(x2)
                                    // Пренебрегаем 'А', т.к. F(x2) все равно относиться к A/B, т.е.
                                    // полностью учтенным F(x1)/2 и F(x3)/2
                                    // F(x2) = F(x1)/2 + F(x3)/2
                                    // => f(x2) = 1/((1/2)*((F(x2) - F(x1))/(x2 - x1) + (F(x3) - F(x2))/(x3 - x2)))
                                    return minLimitInterval + interval * (
                                        ((double)frequencyArray.ElementAt(maxFreqIndex) - frequencyArray
                                            .ElementAt(maxFreqIndex - 1)) / (2 * frequencyArray
                                            .ElementAt(maxFreqIndex) - frequencyArray.ElementAt(maxFreqIndex - 1) - frequencyArray.ElementAt(maxFreqIndex + 1)));
                                }
                                )(minValue + interval * maxFreqIndex);
                            }
                            )(frequencyArray.IndexOf(frequencyArray.Max()));
                        }
                        )(Enumerable.Range(1, numOfIntervals)
                            .Select(i => RVData.Count(item => item.CellParameter >= minValue + interval * (i - 1) && item.CellParameter <= minValue + interval * i)).ToList<int>());
                    }
                    )((maxValue - minValue) / numOfIntervals);
                }
                )(RVData.Min(item => item.CellParameter), RVData.Max(item => item.CellParameter), Convert.ToInt32(1 + 3.322 * Math.Log10(RVData.Count))) : 0;
            }
        }

        private int _selectedSortIndex = 0;

        public int SelectedSortIndex
        {
            get { return _selectedSortIndex; }
            set
            {
                // 0 sorts by SecNumber, 1 ZValue, 2 RValue, 3 XValue, 4 AValue, anything else
                // Voltage; a change rebuilds keeping visibility.
                if (value.Equals(SelectedSortIndex).Equals(false))
                {
                    _selectedSortIndex = value;
                    BuildGraph(true);
                }
            }
        }

        private bool _sortDirection = false;

        public bool SortDirection
        {
            get { return _sortDirection; }
            set
            {
                if (value.Equals(SortDirection).Equals(false))
                {
                    // true sorts descending.
                    _sortDirection = value;
                    BuildGraph(true);
                }
            }
        }

        // Добавление уровней
        public bool CheckIdealLevel
        {
            get { return _idealLevel; }
            set
            {
                if (value.Equals(CheckIdealLevel).Equals(false))
                {
                    // Redraws because ViewChart stretches the scale to the ideal value only while
                    // this is set.
                    _idealLevel = value;
                    ViewChart();
                    RaisePropertyChanged("CheckIdealLevel");
                }
            }
        }

        public bool CheckLineLevel
        {
            get { return _lineLevel; }
            set
            {
                if (value.Equals(CheckLineLevel).Equals(false))
                {
                    // Only triggers a redraw; ViewChart does not read this flag.
                    _lineLevel = value;
                    ViewChart();
                    RaisePropertyChanged("CheckLineLevel");
                }
            }
        }

        /// <summary>
        /// Rebuilds Data and RVData for the selected group and frequency. is_clone false marks
        /// every cell visible; true copies IsVisible from the previous Data entry with the same
        /// serial number, and cells without one become visible. The inner collection is built
        /// before Data is reassigned, so those lookups still see the previous Data.
        /// </summary>
        private void BuildGraph(bool is_clone = false)
        {
            try
            {
                // Отбираем все значения из списка по номеру группы конкретной батареи из ComboBox
                RVData = new ObservableCollection<Model.CellData>(
                    (Data = new Func<List<Model.AnalizerData>, ObservableCollection<Model.CellData>>((analizerData) =>
                    {
                        // Numeric fields are parsed with the English culture, so a dot is the
                        // decimal separator; a parse failure throws into the catch below.
                        return new ObservableCollection<Model.CellData>((SortDirection
                            ? analizerData.FindAll(item => item.Frequency.Equals(SelectedFrequency)).OrderByDescending(item => double.Parse(SelectedSortIndex.Equals(0)
                                    ? item.SecNumber : SelectedSortIndex.Equals(1) ? item.ZValue : SelectedSortIndex.Equals(2) ? item.RValue : SelectedSortIndex.Equals(3) ? item.XValue : SelectedSortIndex.Equals(4) ? item.AValue
                                    : item.Voltage, new CultureInfo("en")))
                            : analizerData.FindAll(item => item.Frequency.Equals(SelectedFrequency)).OrderBy(item => double.Parse(SelectedSortIndex.Equals(0)
                                ? item.SecNumber : SelectedSortIndex.Equals(1) ? item.ZValue : SelectedSortIndex.Equals(2) ? item.RValue : SelectedSortIndex.Equals(3) ? item.XValue : SelectedSortIndex.Equals(4) ? item.AValue
                                : item.Voltage, new CultureInfo("en")))).Select(item =>
                                {
                                    return new Model.CellData(item.SecNumber,
                                        double.Parse(SelectedParameterIndex.Equals(0) ? item.ZValue : SelectedParameterIndex.Equals(1) ? item.RValue : SelectedParameterIndex.Equals(2) ? item.XValue : item.AValue, new CultureInfo("en")),
                                        double.Parse(item.Voltage, new CultureInfo("en")),
                                        (is_clone.Equals(false) || (Data.FirstOrDefault(element => element.SerialNumber.Equals(int.Parse(item.SecNumber))) == null)) || Data.FirstOrDefault(element => element.SerialNumber.Equals(int.Parse(item.SecNumber))).IsVisible);
                                }));
                    })(_model.Data.FindAll(item => item.PrimNumber.Equals(SelectedBattery)))).Where(item => item.IsVisible)
                    .Select(item => new Model.CellData(item.CellName, item.CellParameter, item.CellVoltage, true)));

                // Both collections are replaced rather than edited, so bindings must be told about
                // the new instances.
                RaisePropertyChanged("RVData");
                RaisePropertyChanged("Data");
                ViewChart();
            }
            catch (Exception e)
            {
                // Any exception, such as a parse failure, is shown in a message box and the redraw
                // is skipped.
                MessageBox.Show(e.Message, e.Source);
            }
        }

        public void ViewChart()
        {
            if (RVData.Any())
            {
                // Temporary cell named one past the last cell name, with the ideal value and the
                // highest voltage, so the computed scale covers the ideal level; it is removed
                // again below.
                if (CheckIdealLevel) RVData.Add(new Model.CellData((int.Parse(RVData.LastOrDefault().CellName ?? "-1") + 1).ToString(), _idealParameter, RVData.Max(item => item.CellVoltage), true));

                // Arguments come first: maxScaleV is 106% of the highest voltage; minScale is the
                // fixed MinScale, or 30% of the lowest parameter when positive and 105% otherwise,
                // so a negative minimum moves 5% further down.
                new Action<double, double>((maxScaleV, minScale) =>
                {
                    // minRealV is the lowest voltage that is at least 47.2% of maxScaleV, ignoring
                    // very low readings.
                    new Action<double>((minRealV) =>
                    {
                        new Action<double>((maxScale) =>
                        {
                            Interval = IsFixYRange ? Interval : (maxScale - minScale) / 10;
                            IntervalV = 0;

                            // Обработка 0 значения
                            if ((MinScale > maxScale) || (MinScaleV > maxScaleV))
                            {
                                MinScale = minScale;
                                MaxScale = maxScale;
                                MinScaleV = minRealV * 0.1;
                                MaxScaleV = maxScaleV;
                            }
                            else
                            {
                                MaxScale = maxScale;
                                MinScale = minScale;
                                MaxScaleV = maxScaleV;
                                MinScaleV = minRealV * 0.1;
                            }
                        })((IsFixYRange) ? MaxScale : new Func<double, double>(maxReal =>
                        {
                            // Automatic top: maxReal over (0.9·minRealV/(maxScaleV − 0.1·minRealV)
                            // − 0.05), shifted for a non-positive minScale; with no positive value
                            // the top is 12% of |minScale|. Example: voltages up to 2.0 and
                            // minRealV 1.9 give 1.71/1.93 − 0.05 ≈ 0.836; parameters 100 to 150
                            // give minScale 30, maxScale ≈ 179.4, Interval ≈ 14.94.
                            return (maxReal > 0)
                        ? (minScale > 0
                        ? (maxReal / ((minRealV * 0.9 / (maxScaleV - minRealV * 0.1)) - 0.05))
                        : ((maxReal - minScale) / ((minRealV * 0.9 / (maxScaleV - minRealV * 0.1)) - 0.05)) - Math.Abs(minScale)) // Расчет Top при AUTOSCALE
                        : (Math.Abs(minScale * 0.12)); // Допуск занижения уровня минимальной линии при отрицательном значении шкалы сопротивления (должен соблюдаться на всех этапах)
                        })(RVData.Max(item => item.CellParameter)));
                    })
                    (RVData.Where(item => item.CellVoltage >= maxScaleV * 0.472).Min(item => item.CellVoltage));
                })
                (RVData.Max(item => item.CellVoltage) * 1.06,
                (IsFixYRange) ? MinScale : new Func<double, double>((minReal) => minReal * ((minReal > 0) ? 0.3 : 1.05))(RVData.Min(item => item.CellParameter)));
                // Drops the temporary ideal cell before the width is computed, so it adds no
                // width.
                if (CheckIdealLevel) RVData.RemoveAt(RVData.Count - 1);
                // Example: 3 cells give 270, raised to 320; 10 cells give 620.
                WidthOfChart = Math.Max((RVData.Count * 50) + 120, 320);
            }

            // Raised even when RVData is empty, so chart and title refresh after a selection with
            // no rows.
            RaisePropertyChanged("ModeLLPoint");
            RaisePropertyChanged("ScatterParameter");
            RaisePropertyChanged("ColumnChart");
            RaisePropertyChanged("ChartTitle");
        }

        /// <summary>
        /// Each read returns a new handler. The parameter must be the view model; level options and
        /// the ideal value are reset before reading so a new file starts from a plain chart.
        /// </summary>
        public static ExecutedRoutedEventHandler OpenCmd
        {
            get
            {
                return new ExecutedRoutedEventHandler((sender, e) =>
                {
                    new Action<OpenFileDialog>((dlg) =>
                    {
                        if (e.Parameter is ViewModelCHB vm && dlg.ShowDialog().Value) // Модальный вид является стандартом для OpenFileDialog: show == true
                        {
                            vm.CheckLineLevel = false;
                            vm.CheckIdealLevel = false;
                            vm.IdealParameter = "0";

                            // LoadData gets every line of the file and reports success; on failure
                            // a localized error naming the file is shown.
                            if (vm._model.LoadData(File.ReadAllLines(dlg.FileName)))
                            {
                                vm.RaisePropertyChanged("BatteryNumbers");
                                // If the first group equals the current one the setter does
                                // nothing, hence the explicit BuildGraph() below;
                                // SelectedParameterIndex = 1 then rebuilds once more showing
                                // RValue.
                                vm.SelectedBattery = vm.BatteryNumbers.FirstOrDefault();
                                vm.RaisePropertyChanged("SelectedBattery");

                                vm.RaisePropertyChanged("FrequencyItems");
                                vm.SelectedFrequency = vm.FrequencyItems.LastOrDefault();
                                vm.RaisePropertyChanged("SelectedFrequency");

                                vm.BuildGraph();
                                vm.SelectedParameterIndex = 1;
                                vm.RaisePropertyChanged("SelectedParameterIndex");
                            }
                            else
                            {
                                MessageBox.Show(vm.rm.GetString("ErrorReadFile") + " " + dlg.FileName, Application.Current.MainWindow.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                        }

                        // Marked handled whether or not a file was chosen.
                        e.Handled = true;
                    })(new OpenFileDialog() { Filter = "Text Files |*.txt" });
                });
            }
        }

        public static ExecutedRoutedEventHandler CloseCmd
        {
            get
            {
                // The parameter must be the main window; anything else is ignored, and the event
                // is not marked handled.
                return new ExecutedRoutedEventHandler((sender, e) =>
                {
                    (e.Parameter as MainWindow)?.Close();
                });
            }
        }

        public static ExecutedRoutedEventHandler SaveCmd
        {
            get
            {
                return new ExecutedRoutedEventHandler((sender, e) =>
                {
                    new Action<SaveFileDialog, BitmapEncoder>((dlg, encoder) =>
                    {
                        if (e.Parameter is StackPanel column_seriesPanel && dlg.ShowDialog().Value)
                        {
                            // FilterIndex is 1-based and follows the Filter string, 1 JPEG through
                            // 5 TIFF; any other index leaves encoder null and nothing is written.
                            switch (dlg.FilterIndex)
                            {
                                case 1:
                                    encoder = new JpegBitmapEncoder();
                                    break;
                                case 2:
                                    encoder = new PngBitmapEncoder();
                                    break;
                                case 3:
                                    encoder = new BmpBitmapEncoder();
                                    break;
                                case 4:
                                    encoder = new GifBitmapEncoder();
                                    break;
                                case 5:
                                    encoder = new TiffBitmapEncoder();
                                    break;
                            }

                            // The panel is rendered at twice its size and 192 DPI, double the 96
                            // DPI default, so the image keeps its logical size with twice the
                            // pixels; File.Create overwrites an existing file.
                            if ((encoder == null).Equals(false)) new Action<RenderTargetBitmap>((bmp) =>
                            {
                                bmp.Render(column_seriesPanel);
                                encoder.Frames.Add(BitmapFrame.Create(bmp));
                                using (Stream stream = File.Create(dlg.FileName))
                                {
                                    encoder.Save(stream);
                                }
                            })
                            (new RenderTargetBitmap(Convert.ToInt32(column_seriesPanel.RenderSize.Width * 2), Convert.ToInt32(column_seriesPanel.RenderSize.Height * 2), 192, 192, System.Windows.Media.PixelFormats.Pbgra32));
                        }
                        e.Handled = true;
                    })(new SaveFileDialog() { Filter = "Graphic Files (*.jpg)|*.jpg|Graphic Files (*.png)|*.png|Graphic Files (*.bmp)|*.bmp|Graphic Files (*.gif)|*.gif|Graphic Files (*.tif)|*.tif" }, null);
                });
            }
        }

        public static ExecutedRoutedEventHandler AboutCmd
        {
            get
            {
                return new ExecutedRoutedEventHandler((sender, e) =>
                {
                    // Text comes from the resource manager in the current UI culture, followed by
                    // the Version string.
                    if (e.Parameter is ViewModelCHB vm) MessageBox.Show(Application.Current.MainWindow, vm.rm.GetString("AboutVendor") + "\n\n" + vm.rm.GetString("AboutVersion") + " "
                        + vm.Version, vm.rm.GetString("MenuAbout") + ": " + Application.Current.MainWindow.Title, MessageBoxButton.OK);

                    e.Handled = true;
                });
            }
        }

        public static ExecutedRoutedEventHandler UpdateContent
        {
            get
            {
                return new ExecutedRoutedEventHandler((sender, e) =>
                {
                    // Rebuilds keeping each cell's visibility, picking up IsVisible changes made
                    // in Data.
                    if (e.Parameter is ViewModelCHB vm) vm.BuildGraph(true);
                    e.Handled = true;
                });
            }
        }
    }
}
