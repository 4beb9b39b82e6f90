/*
 * Builds snippet cards for a date interval, using the latest transaction date instead of a feed
 * filter.
 */
namespace Logic.Feed.Builders
{
    using System;
    using System.Collections.Generic;

    using Evderen.Services.CommonLogic.Common;

    using Logic.Feed.Cards;

    public interface IFeedSnippetsCardsBuilder
    {
        IList<FeedSnippetsCard> BuildCards(DateInterval forPeriod, DateTime latestTransactionDate);
    }
}
