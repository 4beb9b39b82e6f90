/*
 * A statistics card for the feed whose date and order are fixed at construction;
 * NeedReloadStatistics is its only changeable state.
 */
using Logic.Feed.Cards;
using System;

namespace Feed.Model
{
    public class StatisticsCardModel : IModelCard, ICard
    {
        public StatisticsCardModel(DateTime date, int order)
        {
            Date = date;
            Order = order;
        }
        public DateTime Date { get; }
        public int Order { get; }
        public bool NeedReloadStatistics { get; set; }
    }
}
