/*
 * Builds statistics cards for a date interval, using the interval's end date instead of a filter.
 */
namespace Logic.Feed.Builders
{
    using System;
    using System.Collections.Generic;

    using Evderen.Services.CommonLogic.Common;

    using Logic.Feed.Cards;

    public interface IStatisticsCardsBuilder
    {
        IList<StatisticsCard> BuildCards(DateInterval forPeriod, DateTime intervalEndDate);
    }
}
