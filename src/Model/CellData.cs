/*
 * Holds the data model: LoadData turns raw text lines into AnalizerData records, one per
 * measurement row, while CellData and LevelLinePoint carry the values for a single cell and a
 * single level-line point. Each line is split on '|' and its fields are trimmed. Blank rows, rows
 * with an empty sixth field and header rows containing "PrimNumb" are dropped. Fields two to four
 * form a caption, which later rows with an empty third field inherit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChartBuilder.Model
{
    class CellData
    {
        public CellData(string name, double parameter, double voltage, bool is_visible = true)
        {
			CellName = name;
            CellParameter = parameter;
            CellVoltage = voltage;
            IsVisible = is_visible;
			// CellName must be an integer string such as "12", otherwise int.Parse throws.
			SerialNumber = int.Parse(CellName);
        }

        public string CellName { get; set; }
		public int SerialNumber { get; set; }
		public double CellParameter { get; set; }
        public double CellVoltage { get; set; }
        public bool IsVisible { get; set; }
    }

    class LevelLinePoint
    {
        public string PointX { get; set; }
        public double PointY { get; set; }
    }

    class AnalizerData
    {
        /// <summary>
        /// strArr needs at least ten fields or ElementAt throws. The caption may be short or empty,
        /// and then the OrDefault calls store null, replacing the property initializers.
        /// </summary>
        public AnalizerData(IEnumerable<string> strArr, IEnumerable<string> caption)
        {
            Date = strArr.First();
            Time = strArr.ElementAt(1);
            PrimNumber = caption.FirstOrDefault();
            SecNumber = caption.ElementAtOrDefault(1);
            Voltage = caption.LastOrDefault();

            // Only the text before the first '.' is kept, so "1000.00" gives "1000".
            Frequency = strArr.ElementAt(5).Split('.').First();
            ZValue = strArr.ElementAt(6);
            RValue = strArr.ElementAt(7);
            XValue = strArr.ElementAt(8);
            AValue = strArr.ElementAt(9);
        }

        public string PrimNumber { get; private set; }=string.Empty;
        public string SecNumber { get; private set; } = string.Empty;
        public string Date { get; private set; }
        public string Time { get; private set; }
        public string Frequency { get; private set; }
        public string ZValue { get; private set; }
        public string RValue { get; private set; }
        public string XValue { get; private set; }
        public string AValue { get; private set; }
        public string Voltage { get; private set; } = "0";
    }

    class ModelColumnChart
    {
        public bool LoadData(string[] strings)
        {
            try
            {
                // The lambda is invoked at once with an empty array, so its parameter works as a
                // variable that carries the last caption from row to row. If the first kept row
                // has an empty third field, its caption fields are null.
                Data = new Func<string[], List<AnalizerData>>((caption) => strings.Select(item => item.Split('|').Select(str => str.Trim()))
                                                        .Where(arr => arr.All(str => string.IsNullOrEmpty(str)).Equals(false)
                                                                   && string.IsNullOrEmpty(arr.ElementAtOrDefault(5)).Equals(false)
                                                                   && arr.Any(str => str.Contains("PrimNumb")).Equals(false))
                                                        .Select(
                                                            strArr =>
                                                            {
                                                                // A row with an empty third field reuses the
                                                                // previous caption. Leading zeros are dropped, so
                                                                // "0012" becomes "12" and "0000" or "0" becomes "0".
                                                                return new AnalizerData(strArr,
                                                                    caption = string.IsNullOrEmpty(strArr.ElementAt(2)).Equals(false) ? 
                                                                        strArr.Skip(2).Take(3).Select(str => str.Any() && str.All(c => c.Equals('0')) ? "0" : str.TrimStart('0')).ToArray() 
                                                                        : caption);
                                                            }
                                                        ).ToList())
                                                        .Invoke(Array.Empty<string>());
                // Data is assigned only after the whole query succeeds, so when parsing throws,
                // LoadData returns false and Data keeps its previous list.
                return Data.Any();
            }
            catch { return false; }
        }

        public List<AnalizerData> Data { get; private set; } = new List<AnalizerData>();
    }
}
