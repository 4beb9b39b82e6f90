/*
 * A feed card whose only data is a settable date.
 */
using System;

namespace Logic.Feed.Cards
{
    public class StatisticsCard : ICard
    {
        public DateTime Date { get; set; }
    }
}
