using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ChartBuilder.Tests
{
    public class OpenFileTests
    {
        // An analyzer export: a header row, a separator row, a blank row, group and cell numbers with leading zeros,
        // and rows with an empty group field that take the previous row's caption.
        internal static readonly string[] Export =
        {
            "Date|Time|PrimNumb|SecNumb|Voltage|Freq|Z|R|X|A",
            "----------",
            "",
            "01.02.2024|10:00:00|0010|0001|3.290|1000.0|1.10|0.90|0.60|33.7",
            "01.02.2024|10:00:01|0002|0002|3.305|1000.0|1.60|1.30|1.00|37.6",
            "01.02.2024|10:00:02||||100.0|2.60|2.10|1.60|37.3",
            "01.02.2024|10:00:03|0002|0001|3.301|1000.0|1.50|1.20|0.90|36.9",
            "01.02.2024|10:00:04||||100.0|2.50|2.00|1.50|36.9",
        };

        // Opens the export as OpenCmd does: LoadData, then the first group.
        internal static ViewModelCHB Open(string[] lines)
        {
            var vm = new ViewModelCHB();
            Assert.True(vm._model.LoadData(lines));
            vm.SelectedBattery = vm.BatteryNumbers.FirstOrDefault();
            return vm;
        }

        // Each shown cell's name, parameter and voltage, in the chart's order.
        internal static IEnumerable<(string, double, double)> Cells(ViewModelCHB vm) =>
            vm.RVData.Select(cell => (cell.CellName, cell.CellParameter, cell.CellVoltage));

        [Fact]
        public void OpeningAFileSelectsTheFirstGroupAtItsHighestFrequency()
        {
            var vm = Open(Export);

            Assert.Equal(new[] { "2", "10" }, vm.BatteryNumbers);
            Assert.Equal(new[] { "100", "1000" }, vm.FrequencyItems);
            Assert.Equal("1000", vm.SelectedFrequency);
            Assert.Equal(new[] { ("1", 1.2, 3.301), ("2", 1.3, 3.305) }, Cells(vm));
        }

        [Fact]
        public void AFileThatCannotBeReadIsRefused()
        {
            var model = new Model.ModelColumnChart();
            Assert.True(model.LoadData(Export));

            // A row of fewer than ten fields throws inside LoadData, which keeps the loaded rows.
            Assert.False(model.LoadData(new[] { "01.02.2024|10:00:00|0001|0001|3.300|1000.0|1.0" }));
            Assert.Equal(5, model.Data.Count);
            // A header and blank rows alone give no rows.
            Assert.False(model.LoadData(new[] { Export[0], "" }));
        }
    }
}
