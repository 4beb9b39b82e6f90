/*
 * Builds transaction cards for a date interval, narrowed by a feed filter.
 */
namespace Logic.Feed.Builders
{
    using System.Collections.Generic;

    using Evderen.Services.CommonLogic.Common;

    using Logic.Feed.Cards;
    using Logic.Statistics;

    public interface ITransactionsCardsBuider
    {
        IList<TransactionsCard> BuildCards(FeedFilter filter, DateInterval forPeriod);
    }
}
