/*
 * Builds at most one statistics card for a feed page, dated 01:00 on the earlier of the interval
 * end and today.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;
using Logic.Feed.Cards;
using Services.CommonLogic.Common;

namespace Logic.Feed.Builders
{
    public class StatisticsCardsBuilder : IStatisticsCardsBuilder
    {
        private readonly IDateTimeService _dateTimeService;

        public StatisticsCardsBuilder(IDateTimeService dateTimeService)
        {
            _dateTimeService = dateTimeService;
        }

        public IList<StatisticsCard> BuildCards(DateInterval forPeriod,
            DateTime intervalEndDate)
        {
            var cards = new List<StatisticsCard>();

            // The card is emitted only when its date falls in [StartDateInclude, EndDateInclude),
            // so it appears on the page whose range covers that date.
            if (GetDate(intervalEndDate) < forPeriod.StartDateInclude ||
                GetDate(intervalEndDate) >= forPeriod.EndDateInclude)
            {
                return cards;
            }

            var statisticsCard = new StatisticsCard
            {
                Date = GetDate(intervalEndDate)
            };
            cards.Add(statisticsCard);

            return cards;
        }

        private DateTime GetDate(DateTime intervalEndDate)
        {
            // Example: an interval ending three days ago gives that day at 01:00, and an end date
            // in the future gives today at 01:00.
            return intervalEndDate < _dateTimeService.Now.Date
                ? intervalEndDate.Date.AddHours(1)
                : _dateTimeService.Now.Date.AddHours(1);
        }
    }
}
