/*
 * Builds category editing cards for a date interval, narrowed by a feed filter.
 */
namespace Logic.Feed.Builders
{
    using System.Collections.Generic;

    using Evderen.Services.CommonLogic.Common;

    using Logic.Feed.Cards;
    using Logic.Statistics;

    public interface ICategoryEditingCardsBuilder
    {
        IList<CategoryEditingCard> BuildCards(FeedFilter filter, DateInterval forPeriod);
    }
}
