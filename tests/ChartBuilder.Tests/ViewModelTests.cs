/*
 * Tests that load rows through OpenFileTests.Open and then drive ViewModelCHB only through its
 * public setters, checking what each change rebuilds: the shown cells and their order, the
 * parameter and voltage axes, the mode, the scatter, the ideal level, the localized strings and
 * how a bad number is reported. Rows builds synthetic rows for group 1 at 1000 Hz, and TopFive
 * gives the expected top of the parameter axis for the five-cell set. The language test changes
 * the thread's UI culture and puts it back in a finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using Xunit;

namespace ChartBuilder.Tests
{
    public class ViewModelTests
    {
        // One row a cell, all of group 1 at 1000 Hz, with its R value and voltage.
        private static string[] Rows(params (int cell, double r, double v)[] cells) =>
            cells.Select(c => FormattableString.Invariant($"01.02.2024|10:00:00|0001|{c.cell:0000}|{c.v}|1000.0|0|{c.r}|0|0")).ToArray();

        // Five cells; the voltage 1.5 lies under 0.472 of the top of the voltage axis.
        private static readonly string[] Five = Rows((1, 2, 4), (2, 3, 3), (3, 4, 3.5), (4, 2.5, 1.5), (5, 3.5, 4));

        // The top of the parameter axis for Five: the voltage axis runs to 4 * 1.06 = 4.24 and its
        // lowest counted voltage is 3, so the top is max / (3 * 0.9 / (4.24 - 3 * 0.1) - 0.05).
        private static double TopFive(double max) => max / (2.7 / 3.94 - 0.05);

        /// <summary>
        /// Names keeps RVData's order, so the sort and visibility tests compare whole sequences.
        /// </summary>
        private static string[] Names(ViewModelCHB vm) => vm.RVData.Select(cell => cell.CellName).ToArray();

        [Fact]
        public void SwitchingGroupThenFrequencyRebuildsTheCells()
        {
            var vm = OpenFileTests.Open(OpenFileTests.Export);

            vm.SelectedBattery = "10";
            // Group "10" has one cell, numbered "0001", which shows as "1" with R 0.9 and voltage
            // 3.29.
            Assert.Equal(new[] { ("1", 0.9, 3.29) }, OpenFileTests.Cells(vm));

            vm.SelectedBattery = "2";
            // The 100 Hz rows have empty group, cell and voltage fields, so cell 1 takes voltage
            // 3.301 from the row before it and gets R 2.0, and cell 2 takes 3.305 and gets R 2.1.
            vm.SelectedFrequency = "100";
            Assert.Equal(new[] { ("1", 2.0, 3.301), ("2", 2.1, 3.305) }, OpenFileTests.Cells(vm));
        }

        [Fact]
        public void TheParameterPicksZXOrTheAngle()
        {
            var vm = OpenFileTests.Open(OpenFileTests.Export);

            // Index 0 gives Z, 2 gives X and 3 gives the angle, for cell 1 and then cell 2 of
            // group 2 at 1000 Hz; the first test shows R as the default.
            vm.SelectedParameterIndex = 0;
            Assert.Equal(new[] { 1.5, 1.6 }, vm.RVData.Select(cell => cell.CellParameter));
            vm.SelectedParameterIndex = 2;
            Assert.Equal(new[] { 0.9, 1.0 }, vm.RVData.Select(cell => cell.CellParameter));
            vm.SelectedParameterIndex = 3;
            Assert.Equal(new[] { 36.9, 37.6 }, vm.RVData.Select(cell => cell.CellParameter));
        }

        [Fact]
        public void SortingByRAscendingThenDescending()
        {
            var vm = OpenFileTests.Open(Five);

            // The R values of cells 1 to 5 are 2, 3, 4, 2.5 and 3.5, so the ascending order is 1,
            // 4, 2, 5, 3; setting SortDirection reverses it.
            vm.SelectedSortIndex = 2;
            Assert.Equal(new[] { "1", "4", "2", "5", "3" }, Names(vm));
            vm.SortDirection = true;
            Assert.Equal(new[] { "3", "5", "2", "4", "1" }, Names(vm));
        }

        [Fact]
        public void AHiddenCellStaysHiddenAcrossARebuild()
        {
            var vm = OpenFileTests.Open(Five);

            // Data[1] is cell 2. The resort rebuilds RVData without it, and its IsVisible stays
            // false.
            vm.Data[1].IsVisible = false;
            vm.SelectedSortIndex = 2;

            Assert.Equal(new[] { "1", "4", "5", "3" }, Names(vm));
            Assert.Equal(new[] { true, true, false, true, true }, vm.Data.Select(cell => cell.IsVisible));
        }

        [Fact]
        public void EditingACellInTheGridMovesTheScale()
        {
            var vm = OpenFileTests.Open(Five);

            // The edit goes through RVData, and ViewChart recomputes the scale from it: the
            // highest parameter becomes 8, while the voltages, and so TopFive's divisor, stay the
            // same.
            vm.RVData.Single(cell => cell.CellName == "3").CellParameter = 8;
            vm.ViewChart();

            Assert.Equal(TopFive(8), vm.MaxScale, 9);
        }

        [Fact]
        public void TheModeInterpolatesInsideThePeakBin()
        {
            // Sturges gives round(1 + 3.322 * log10(17)) = 5 bins of (7 - 2.1) / 5 = 0.98, with counts
            // 3, 7, 5, 1, 1: the mode is 3.08 + 0.98 * (7 - 3) / (2 * 7 - 3 - 5).
            var r = new[] { 2.1, 2.2, 2.3, 3.1, 3.2, 3.3, 3.4, 3.5, 3.6, 3.7, 4.1, 4.2, 4.3, 4.4, 5, 6, 7 };
            var vm = OpenFileTests.Open(Rows(r.Select((value, i) => (i + 1, value, 3.3)).ToArray()));

            Assert.Equal(3.08 + 0.98 * 4 / 6, vm.Mode, 9);
            // ModeLLPoint holds one point per shown cell, named like that cell, at the height of
            // the mode.
            Assert.Equal(vm.RVData.Select(cell => (cell.CellName, vm.Mode)), vm.ModeLLPoint.Select(point => (point.PointX, point.PointY)));

            // 3 bins of 1.5 would be wider than the minimum 0.5, so they become 0.05 wide. The first
            // bin holds the peak and gets an empty bin before it: 0.5 + 0.05 * (1 - 0) / (2 - 0 - 0).
            vm = OpenFileTests.Open(Rows((1, 0.5, 3.3), (2, 2.02, 3.3), (3, 5, 3.3)));
            Assert.Equal(0.525, vm.Mode, 9);
        }

        [Fact]
        public void TheIdealLevelTakesADecimalCommaAndWidensTheScale()
        {
            var vm = OpenFileTests.Open(Five);

            // A decimal comma is stored as a point. Text that is not a number leaves the last
            // value, and an empty string is kept.
            vm.IdealParameter = "0,7";
            Assert.Equal("0.7", vm.IdealParameter);
            Assert.All(vm.IdealLLPoint, point => Assert.Equal(0.7, point.PointY));
            vm.IdealParameter = "abc";
            Assert.Equal("0.7", vm.IdealParameter);
            vm.IdealParameter = "";
            Assert.Equal("", vm.IdealParameter);

            vm.IdealParameter = "9";
            // An ideal level of 9, above the highest R of 4, raises the top to TopFive(9) when the
            // level is shown. The cell count stays at 5.
            vm.CheckIdealLevel = true;
            Assert.Equal(TopFive(9), vm.MaxScale, 9);
            Assert.Equal(5, vm.RVData.Count);
        }

        [Fact]
        public void TheScatterIsTakenFromTheMedian()
        {
            // R sorted: 2, 2.5, 3, 3.5, 4; (4 - 2) / 3 = 67 %, and with 100 taken off as 100 / 500:
            // (4 - 2 - 0.2) / 3 = 60 %.
            var vm = OpenFileTests.Open(Five);
            Assert.Equal("67", vm.ScatterParameter);
            vm.ScatterCompensation = "100";
            Assert.Equal("60", vm.ScatterParameter);
            // Both inputs are refused, so the compensation stays "100" and the scatter stays at 60
            // %.
            vm.ScatterCompensation = "12a";
            Assert.Equal("100", vm.ScatterCompensation);
            vm.ScatterCompensation = "12345";
            Assert.Equal("100", vm.ScatterCompensation);
            Assert.Equal("60", vm.ScatterParameter);

            // Two cells: the median is the mean of both, (1.3 - 1.2) / 1.25 = 8 %.
            Assert.Equal("8", OpenFileTests.Open(OpenFileTests.Export).ScatterParameter);
        }

        [Fact]
        public void TheAxesFollowTheCellsUnlessFixed()
        {
            var vm = OpenFileTests.Open(Five);

            // The voltage top is 4 * 1.06 = 4.24 and its bottom is 3 * 0.1. The parameter bottom
            // is 0.3 times the lowest R of 2, and the interval is a tenth of the parameter range.
            // The width is 50 per cell plus 120, here 370.
            Assert.Equal(4.24, vm.MaxScaleV, 9);
            Assert.Equal(0.3, vm.MinScaleV, 9);
            Assert.Equal(2 * 0.3, vm.MinScale, 9);
            Assert.Equal(TopFive(4), vm.MaxScale, 9);
            Assert.Equal((TopFive(4) - 0.6) / 10, vm.Interval, 9);
            Assert.Equal(5 * 50 + 120, vm.WidthOfChart);

            // With the range fixed, lowering a cell to 1 and redrawing leaves the bottom, top and
            // interval as they were.
            vm.IsFixYRange = true;
            vm.RVData[0].CellParameter = 1;
            vm.ViewChart();
            Assert.Equal(0.6, vm.MinScale, 9);
            Assert.Equal(TopFive(4), vm.MaxScale, 9);
            Assert.Equal((TopFive(4) - 0.6) / 10, vm.Interval, 9);
        }

        [Fact]
        public void TheAxisReachesBelowZero()
        {
            // All values below zero: the bottom is -4 * 1.05 and the top 12 % of its size.
            var vm = OpenFileTests.Open(Rows((1, -2, 4), (2, -4, 4)));
            // The top is 0.12 * 4.2 = 0.504.
            Assert.Equal(-4.2, vm.MinScale, 9);
            Assert.Equal(0.504, vm.MaxScale, 9);

            // Across zero: the top is (3 + 1.05) / (4 * 0.9 / (4.24 - 0.4) - 0.05) - 1.05.
            vm = OpenFileTests.Open(Rows((1, -1, 4), (2, 3, 4)));
            // The bottom is the lowest value, -1, times 1.05.
            Assert.Equal(-1.05, vm.MinScale, 9);
            Assert.Equal(4.05 / (3.6 / 3.84 - 0.05) - 1.05, vm.MaxScale, 9);
        }

        [Fact]
        public void TheLanguageFollowsTheUiCulture()
        {
            var vm = OpenFileTests.Open(OpenFileTests.Export);
            // The UI culture is thread-wide, so it is saved here and restored even if an assertion
            // fails.
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.Equal("Group Parameters 2", vm.ChartTitle);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
                Assert.Equal("Параметры: группа №2", vm.ChartTitle);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }

            // Each key must resolve to a non-empty string in both cultures, and the two texts must
            // differ.
            foreach (var name in new[] { "ChartCellNumber", "ChartVoltage", "ParamImpedance", "ParamResistance", "ParamReactance",
                "ParamAngle", "ErrorReadFile", "AboutVendor", "AboutVersion", "MenuAbout" })
            {
                var english = vm.rm.GetString(name, new CultureInfo("en-US"));
                var russian = vm.rm.GetString(name, new CultureInfo("ru-RU"));
                Assert.False(string.IsNullOrEmpty(english) || string.IsNullOrEmpty(russian), name);
                Assert.NotEqual(english, russian);
            }
        }

        [Fact]
        public void AValueThatIsNotANumberIsReportedNotThrown()
        {
            var vm = new ViewModelCHB();
            // LoadData accepts the row with "abc" in the R field. The error surfaces only when
            // selecting the group builds the cells.
            Assert.True(vm._model.LoadData(new[] { "01.02.2024|10:00:00|0001|0001|3.300|1000.0|1.0|abc|0.5|30.0" }));

            vm.SelectedBattery = "1";

            // The expected text is the FormatException message that double.Parse gives for "abc"
            // under English. LastText is static and holds whatever the most recent Show call
            // recorded.
            Assert.Equal(Assert.Throws<FormatException>(() => double.Parse("abc", new CultureInfo("en"))).Message, MessageBox.LastText);
        }
    }
}
