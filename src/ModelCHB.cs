/*
 * Turns imported analyzer rows into one battery's column series and keeps the chart's axes, level
 * lines and title in step with it. GetRVData filters AnData by SelectedBattery and
 * SelectedFrequency, sorts by SelectedSortIndex and SortDirection, and maps the measurement picked
 * by SelectedParameterIndex into RVData. GetModa and GetAxisScale read RVData, so they depend on
 * GetRVData having filled it. GetModa fills Moda and ModaLLPoint, while the IdealResistance and
 * IdealLevelVisibility setters rebuild IdealLLPoint, rescale through GetAxisScale and redraw with
 * ViewChart. ClearAll empties the data lists and resets the selections and lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows;
using System.Collections.ObjectModel;
using ChartBuilder.Model;
using System.Windows.Media.Media3D;
using System.Threading;
using System.Globalization;

namespace ChartBuilder
{
    /// <summary>
    /// RVData, the scale and interval properties, ChartTitle, WidthOfChart and the level-line lists
    /// written here are inherited from BaseColumnChart.
    /// </summary>
    class ModelCHB : BaseColumnChart
    {
        /// <summary>
        /// Raw rows for every battery and frequency; GetRVData only reads and filters it.
        /// </summary>
        public List<AnalizerData> AnData { get; set; } = new List<AnalizerData>();
        public List<string> BatteryNums { get; set; } = new List<string>();
        private List<string> _frequencyItems = new List<string>();

        private string _selectedFrequency;
        private string _selectedBattery;
        private Visibility _idealLevelVisibility;
        private double _idealResistance;
        public ModelCHB()
        {
        }
        public List<string> FrequencyItems
        {
            get
            {
                return this._frequencyItems;
            }
            set
            {
                // Compares references, so the new list GetRVData assigns on each call always
                // raises the notification.
                if (this.FrequencyItems != value)
                {
                    this._frequencyItems = value;
                    this.RaisePropertyChanged("FrequencyItems");
                }
            }
        }
        /// <summary>
        /// Kept across GetRVData calls, so a battery without this frequency yields an empty series;
        /// ClearAll nulls it so the next build picks the highest frequency.
        /// </summary>
        public string SelectedFrequency
        {
            get
            {
                return this._selectedFrequency;
            }
            set
            {
                if (SelectedFrequency != value)
                {
                    this._selectedFrequency = value;
                    this.RaisePropertyChanged("SelectedFrequency");
                }
            }
        }
        /// <summary>
        /// False while GetRVData rebuilds RVData and set true only after the build succeeds; an
        /// exception leaves it false.
        /// </summary>
        public bool IsCanBild { get; set; }
        /// <summary>
        /// Matched by exact string equality against AnalizerData.PrimNumber.
        /// </summary>
        public string SelectedBattery
        {
            get
            {
                return this._selectedBattery;
            }
            set
            {
                if (SelectedBattery != value)
                {
                    this._selectedBattery = value;
                    this.RaisePropertyChanged("SelectedBattery");
                }

            }
        }
        /// <summary>
        /// When true, SubGetAxisScale keeps the current MinScaleR, MaxScaleR and IntervalR instead
        /// of deriving them from the data.
        /// </summary>
        public bool IsFixYRange { get; set; }
        /// <summary>
        /// 众数
        /// </summary>
        public double Moda { get; set; }
        #region 排序

        /// <summary>
        /// 选定的排序方式
        /// </summary>
        public int SelectedSortIndex { get; set; }

        /// <summary>
        /// 升降排序
        /// </summary>
        public bool SortDirection { get; set; }
        #endregion
        /// <summary>
        /// 理想值线可视状态
        /// </summary>
        public override Visibility IdealLevelVisibility
        {
            get { return _idealLevelVisibility; }
            set
            {
                _idealLevelVisibility = value;
                // Rescales before redrawing so the ideal value is added to or dropped from the
                // resistance range.
                GetAxisScale();
                RaisePropertyChanged("IdealLevelVisibility");
                ViewChart();
            }
        }

        /// <summary>
        /// 理想折线值
        /// </summary>
        public override double IdealResistance
        {
            get
            {
                return _idealResistance;
            }
            set
            {
                _idealResistance = value;
                // One point per current cell at the ideal height, so the line spans the same
                // categories as the columns.
                IdealLLPoint = RVData.Select(item => new LevelLinePoint() { PointX = item.CellName, PointY = this.IdealResistance }).ToList();
                GetAxisScale();
                ViewChart();

                RaisePropertyChanged("IdealResistance");
            }
        }

        public void GetRVData()
        {
            try
            {
               
                IsCanBild = false;
                List<CellData> CellDataTemp = new List<CellData>();
                // Emptied here and replaced by a new collection at the end; on an exception it
                // stays empty.
                RVData.Clear();
                var temp = AnData.Where(item => item.PrimNumber.Equals(SelectedBattery));

                // Frequencies are ordered numerically, e.g. 25, 100, 1000 rather than the text
                // order 100, 1000, 25; a non-integer frequency makes int.Parse throw.
                FrequencyItems = temp.Select(item => item.Frequency).Distinct().OrderBy(item=>int.Parse(item)).ToList();
                // The last entry is the highest frequency; it is null when the battery has no
                // rows.
                if (SelectedFrequency == null)
                {
                    SelectedFrequency = FrequencyItems.LastOrDefault();
                }
                // Exact string match, so "50" and "50.0" are different frequencies.
                var temp1 = new List<AnalizerData>(temp.Where(item => item.Frequency.Equals(SelectedFrequency)));
                // Index 0 sorts by cell number as an integer, 1 to 5 by Z, R, X, A and voltage
                // parsed with English number rules ('.' as decimal point); any other index keeps
                // import order. SortDirection true means descending.
                switch (SelectedSortIndex)
                {
                    case 0:
                        temp1 = !SortDirection
                            ? temp1.OrderBy(item => int.Parse(item.SecNumber, new CultureInfo("EN"))).ToList()
                            : temp1.OrderByDescending(item => int.Parse(item.SecNumber, new CultureInfo("EN"))).ToList();
                        break;
                    case 1:
                        temp1 = !SortDirection
                            ? temp1.OrderBy(item => double.Parse(item.ZValue, new CultureInfo("EN"))).ToList()
                            : temp1.OrderByDescending(item => double.Parse(item.ZValue, new CultureInfo("EN"))).ToList();
                        break;
                    case 2:
                        temp1 = !SortDirection
                            ? temp1.OrderBy(item =>double.Parse(item.RValue, new CultureInfo("EN"))).ToList()
                            : temp1.OrderByDescending(item =>double.Parse(item.RValue, new CultureInfo("EN"))).ToList();
                        break;
                    case 3:
                        temp1 = !SortDirection
                            ? temp1.OrderBy(item => double.Parse(item.XValue, new CultureInfo("EN"))).ToList()
                            : temp1.OrderByDescending(item =>double.Parse(item.XValue, new CultureInfo("EN"))).ToList();
                        break;
                    case 4:
                        temp1 = !SortDirection
                            ? temp1.OrderBy(item =>double.Parse(item.AValue, new CultureInfo("EN"))).ToList()
                            : temp1.OrderByDescending(item =>double.Parse(item.AValue, new CultureInfo("EN"))).ToList();

                        break;
                    case 5:
                        temp1 = !SortDirection
                            ? temp1.OrderBy(item =>double.Parse(item.Voltage, new CultureInfo("EN"))).ToList()
                            : temp1.OrderByDescending(item =>double.Parse(item.Voltage, new CultureInfo("EN"))).ToList();
                        break;
                    default:
                        break;
                }
                // Chooses which measurement becomes CellResistance: 0 Z, 1 R, 2 X, 3 A, with
                // voltage always taken; any other index leaves CellDataTemp empty, so the chart
                // gets no cells.
                switch (SelectedParameterIndex)
                {
                    case 0:
                        CellDataTemp = new List<CellData>(temp1.Select(item => { return new CellData(item.SecNumber, double.Parse(item.ZValue, new CultureInfo("EN")), double.Parse(item.Voltage, new CultureInfo("EN"))); }));
                        break;
                    case 1:
                        CellDataTemp = new List<CellData>(temp1.Select(item => { return new CellData(item.SecNumber, double.Parse(item.RValue, new CultureInfo("EN")), double.Parse(item.Voltage, new CultureInfo("EN"))); }));
                        break;
                    case 2:
                        CellDataTemp = new List<CellData>(temp1.Select(item => { return new CellData(item.SecNumber, double.Parse(item.XValue, new CultureInfo("EN")), double.Parse(item.Voltage, new CultureInfo("EN"))); }));
                        break;
                    case 3:
                        CellDataTemp = new List<CellData>(temp1.Select(item => { return new CellData(item.SecNumber, double.Parse(item.AValue, new CultureInfo("EN")), double.Parse(item.Voltage, new CultureInfo("EN"))); }));
                        break;
                    default:
                        break;
                }
                RVData = new ObservableCollection<CellData>(CellDataTemp);
                IsCanBild = true;

                // Any UI culture name containing "en" gets the English title, others the Russian
                // one, followed by the battery number.
                ChartTitle = (Thread.CurrentThread.CurrentUICulture.ToString().Contains("en") ? "Battery Parameters " : "Параметры АКБ № ") + SelectedBattery;

            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the original message.
                throw new Exception(ex.Message);
            }
        }

        public List<AnalizerData> SortRVData()
        {
            return new List<AnalizerData>();

        }

        /// <summary>
        /// Estimates the mode of the CellResistance values from a grouped histogram.
        /// </summary>
        public void GetModa()
        {
            try
            {

                // With one value the mode is that value; with none it is 0.
                if (RVData.Count() > 1)
                {
                    double tempMinValue = RVData.Select(item => item.CellResistance).Min();
                    double tempMaxValue = RVData.Select(item => item.CellResistance).Max();
                    // Sturges' rule for the class count: 10 cells give round(1 + 3.322 × 1) = 4
                    // classes.
                    int classNum = (int)Math.Round(1 + 3.322 * Math.Log10(RVData.Count()));
                    // Class width, e.g. values from 1 to 5 in 4 classes give width 1.
                    double tempIntervalValue = Math.Abs((tempMaxValue - tempMinValue) / classNum);
                    // When the width exceeds the smallest value's magnitude, the width becomes a
                    // tenth of it and the count is recomputed: min 0.5, max 4.5, width 1 > 0.5, so
                    // width 0.05 and ceil(4 / 0.05) = 80 classes.
                    if (tempIntervalValue > Math.Abs(tempMinValue) && tempMinValue != 0)
                    {
                        tempIntervalValue = 0.1 * Math.Abs(tempMinValue);
                        classNum = (int)Math.Abs( Math.Ceiling((tempMaxValue - tempMinValue) / tempIntervalValue));
                    }

                    // Counts values in each class [min + h(i−1), min + h·i]; both ends are
                    // inclusive, so a value exactly on a boundary is counted in both neighbouring
                    // classes.
                    int[] cout = Enumerable.Range(1, classNum).Select(i => RVData.Select(item => item.CellResistance).ToList().FindAll(item => item >= tempMinValue + tempIntervalValue * (i - 1) && item <= tempMinValue + tempIntervalValue * (i)).Count()).ToArray();

                    // IndexOf takes the first class when several share the highest count.
                    int maxCountIndex = cout.ToList().IndexOf(cout.Max());
                    // Lower bound of the modal class, taken before any padding shifts the index.
                    double maxZhongZuDownLimit = tempMinValue + tempIntervalValue * maxCountIndex;
                    // A zero-count class is added before a first modal class or after a last one,
                    // so both neighbours used by the formula exist.
                    if (maxCountIndex == 0)
                    {
                        var temp2 = cout.ToList();
                        temp2.Insert(0, 0);
                        cout = temp2.ToArray();
                        maxCountIndex += 1;
                    }
                    else if (maxCountIndex == cout.Count() - 1)
                    {
                        var temp2 = cout.ToList();
                        temp2.Add(0);
                        cout = temp2.ToArray();
                    }
                    // Mode = L + h·(f − f_prev) / ((f − f_prev) + (f − f_next)); counts 2, 5, 3
                    // with min 1 and h 1 give L = 2 and Moda = 2 + 3 / (3 + 2) = 2.6.
                    Moda = maxZhongZuDownLimit + tempIntervalValue * (((double)(cout[maxCountIndex] - cout[maxCountIndex - 1])) / (cout[maxCountIndex] - cout[maxCountIndex - 1] + (cout[maxCountIndex] - cout[maxCountIndex + 1])));
                }
                else
                {
                    Moda = RVData.Count == 0 ? 0 : RVData.Select(item => item.CellResistance).Max();
                }
                // One point per cell at the mode's height draws a flat line across all columns.
                ModaLLPoint = RVData.Select(item => new LevelLinePoint() { PointX = item.CellName, PointY = Moda }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);

            }
        }

        /// <summary>
        /// When the ideal line is visible, a temporary cell carrying IdealResistance and the
        /// highest voltage is appended so the range also covers the ideal value, then removed; its
        /// name is the last cell's number plus one because CellData parses names as integers.
        /// </summary>
        public void GetAxisScale()
        {
            // Max on an empty sequence would throw in SubGetAxisScale, so an empty series leaves
            // the scales unchanged.
            if (RVData.Count.Equals(0))
                return;
            if (this.IdealLevelVisibility.Equals(Visibility.Visible))
            {
                RVData.Add(new CellData((int.Parse(RVData.LastOrDefault()?.CellName ?? "-1") + 1).ToString(), IdealResistance, RVData.Select(item => item.CellVoltage).Max()));
                SubGetAxisScale();
                // WidthOfChart was computed with the temporary cell counted, adding 50 to it.
                RVData.RemoveAt(RVData.Count - 1);
            }
            else
            {
                SubGetAxisScale();
            }
        }

        public void SubGetAxisScale()
        {
            try
            {
                double maxRealV = RVData.Select(item => item.CellVoltage).Max();
                // Lowest voltage among cells at or above half the maximum, so very low cells do
                // not stretch the range: voltages 12, 11 and 3 give 11.
                double minRealV = RVData.Where(item => item.CellVoltage >= maxRealV * 0.5).Select(item => item.CellVoltage).Min();
                // With those values the voltage axis runs from 1.1 to 12.72, a range of 11.62.
                double maxVoltageLimit = maxRealV * 1.06;
                double minVoltageLimit = minRealV * 0.1;
                double voltageRange = maxVoltageLimit - minVoltageLimit;

                this.IntervalV = 0;
                // Current resistance scale, which is what remains when IsFixYRange is true.
                double maxRResistance = this.MaxScaleR;
                double minRResistance = this.MinScaleR;
                if (IsFixYRange.Equals(false))
                {
                    double maxRealResistance = RVData.Select(item => item.CellResistance).Max();
                    double minRealResistance = RVData.Select(item => item.CellResistance).Min();
                    // Positive minima drop to 30% of their value; zero or negative minima move 5%
                    // further out, e.g. −2 becomes −2.1.
                    minRResistance = minRealResistance * (minRealResistance > 0 ? 0.3 : 1.05);
                    if (maxRealResistance > 0)
                    {
                        if (minRealResistance > 0)
                        {
                            // Divides the largest resistance by the lowest kept voltage's relative
                            // height on its axis minus 0.05: with 11 on 1.1–12.72 that is 0.852 −
                            // 0.05 = 0.802, so a maximum of 2 gives a top of about 2.49.
                            maxRResistance = maxRealResistance / (((minRealV - minVoltageLimit) / voltageRange) - 0.05);
                        }
                        else
                        {
                            // With a non-positive minimum, the span above the axis minimum is
                            // scaled the same way and then the minimum's magnitude is subtracted.
                            maxRResistance = (maxRealResistance - minRResistance) / (((minRealV - minVoltageLimit) / voltageRange) - 0.05) - Math.Abs(minRResistance);
                        }
                    }
                    else
                    {
                        // All values zero or negative: the top sits 12% of the minimum's magnitude
                        // above zero.
                        maxRResistance = Math.Abs(minRResistance * 0.12);
                    }

                    // Ten equal steps across the resistance range.
                    this.IntervalR = (maxRResistance - minRResistance) / 10;
                }

                // Both branches store the same four values and differ only in order: when a stored
                // minimum lies above its new maximum, minimums are written first; otherwise
                // maximums go first, and the old minimum is already no greater than the new
                // maximum.
                if (this.MinScaleR > maxRResistance || this.MinScaleV > maxVoltageLimit)
                {
                    this.MinScaleR = minRResistance;
                    this.MaxScaleR = maxRResistance;
                    this.MinScaleV = minVoltageLimit;
                    this.MaxScaleV = maxVoltageLimit;

                }
                else
                {
                    this.MaxScaleR = maxRResistance;
                    this.MinScaleR = minRResistance;
                    this.MaxScaleV = maxVoltageLimit;
                    this.MinScaleV = minVoltageLimit;
                }
                // 50 units per column plus 120, at least 320: 3 cells give 270, raised to 320; 10
                // cells give 620.
                WidthOfChart = RVData.Count() * 50 + 120;
                if (WidthOfChart <= 320)
                    WidthOfChart = 320;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// RVData is emptied before the IdealLevelVisibility and IdealResistance setters run, so
        /// their GetAxisScale calls return at once and IdealLLPoint is rebuilt empty.
        /// </summary>
        public void ClearAll()
        {
            try
            {
                AnData.Clear();
                RVData.Clear();
                BatteryNums.Clear();
                FrequencyItems.Clear();
                // Null lets the next GetRVData choose the highest frequency again.
                SelectedFrequency = null;
                ModaLLPoint.Clear();
                IdealLLPoint.Clear();
                this.LineLevelVisibility = System.Windows.Visibility.Hidden;
                this.IdealLevelVisibility = System.Windows.Visibility.Hidden;
                this.IdealResistance = 0;
                ChartTitle = Thread.CurrentThread.CurrentUICulture.ToString().Contains("en")
                    ? "Battery Parameters"
                    : "Параметры АКБ";
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user instead of being rethrown.
                MessageBox.Show(ex.Message);
            }
        }
    }


}
