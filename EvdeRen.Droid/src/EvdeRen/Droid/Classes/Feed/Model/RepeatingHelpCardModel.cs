/*
 * Carries a date and a sort order for a feed card; both are set by the constructor and stay
 * writable afterwards.
 */
using System;
using Feed.Model;
using Logic.Feed.Cards;

namespace EvdeRen.Droid.Classes.Feed.Model
{
    public class RepeatingHelpCardModel : IModelCard, ICard
    {
        public RepeatingHelpCardModel(DateTime date, int order)
        {
            this.Date = date;
            this.Order = order;
        }

        public DateTime Date { get; set; }

        public int Order { get; set; }
    }
}
