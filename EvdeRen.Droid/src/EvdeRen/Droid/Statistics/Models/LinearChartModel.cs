/*
 * Holds one chart series: a line colour whose Red, Green and Blue parts LinearChartView turns into
 * an Android colour, and its values in drawing order.
 */
using System.Collections.Generic;
using EvdeRen.Data.Common;

namespace EvdeRen.Droid.Statistics.Models
{
    public class LinearChartModel
    {
        public LinearChartModel()
        {
        }

        public Color color { get; set; }
        public IEnumerable<LinearChartValue> Values { get; set; }
    }
}
