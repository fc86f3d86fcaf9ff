/*
 * One imported analyzer row, kept entirely as text; ModelCHB matches PrimNumber to a battery and
 * Frequency to a frequency, then parses the numeric fields.
 */
namespace ChartBuilder
{
    class AnalizerData
    {
        public string Date { get; set; }
        public string Time { get; set; }
        public string PrimNumber { get; set; }
        public string SecNumber { get; set; }
        public string Voltage { get; set; }
        public string Frequency { get; set; }
        public string ZValue { get; set; }
        public string RValue { get; set; }
        public string XValue { get; set; }
        public string AValue { get; set; }
    }
}
