namespace Logic.Feed
{
    using System;
    using System.Collections.Generic;

    using Evderen.Services.CommonLogic.Common;

    using Logic.Feed.Cards;
    using Logic.Statistics;

    public interface IFeedService
    {
        /// <summary>
        /// IFeedService can return different earliest date depending on client's filter.
        /// So then one pername asked for earliest date and got a period from it, calling it
        /// twice will produce the same result.
        /// </summary>
        DateTime GetEarliestDate(FeedFilter filter);

        IList<ICard> GetCards(FeedFilter filter, DateInterval forPeriod, bool forFeed = true);

        /// <summary>
        /// Don't depend on data, so GetNextPeriod with the same parameters will return the same
        /// result until a user renames a category, categories or adds a category to a filter.
        /// </summary>
        DateInterval? GetNextPeriod(FeedFilter filter, DateInterval? lastLoadedPeriod);
    }
}
