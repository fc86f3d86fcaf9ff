/*
 * Holds one chart column: a cell's name, the chosen measurement stored as CellResistance, and its
 * voltage; the constructor parses the name as an integer, so a non-numeric name throws.
 */
using ChartBuilder.Model;

namespace ChartBuilder
{
    class CellData
    {
        public CellData(string name, double resistance, double voltage)
        {
            this.CellName = name;
            this.SerialNumber = int.Parse(name);
            this.CellResistance = resistance;
            this.CellVoltage = voltage;
        }
        public string CellName { get; set; }
        public int SerialNumber { get; set; }
        public double CellResistance { get; set; }
        public double CellVoltage { get; set; }
    }
}
