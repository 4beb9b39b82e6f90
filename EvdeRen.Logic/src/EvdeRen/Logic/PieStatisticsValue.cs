/*
 * Holds one pie slice: its share as a percent and its colour.
 */
namespace EvdeRen.Logic
{
    using EvdeRen.Data;
    using EvdeRen.Data.Common;

    public class PieStatisticsValue
    {
        public decimal Percent { get; set; }
        public Color Color { get; set; }
    }
}
