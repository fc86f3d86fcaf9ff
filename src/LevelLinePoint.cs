/*
 * One level-line point: a cell name on the X axis and a shared height on Y.
 */
using ChartBuilder.Model;

namespace ChartBuilder
{
    class LevelLinePoint 
    {
        public string PointX { get; set; }
        public double PointY { get; set; }
    }
}
