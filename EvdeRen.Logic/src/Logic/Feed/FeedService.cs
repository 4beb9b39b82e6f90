/*
 * Assembles the feed for one loaded period by collecting cards from several builders in a fixed
 * order. It also works out which period to load next when paging backwards month by month.
 * GetNextPeriod is called repeatedly, each time with the period it returned before, and GetCards
 * is called for each returned period. Earliest and latest transaction dates from the transaction
 * service bound the paging and date the snippet cards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Logic.Categories;
using Logic.Feed.Builders;
using Logic.Feed.Cards;
using Logic.Statistics;
using Services.CommonLogic.Common;

namespace Logic.Feed
{
    public class FeedService : IFeedService
    {
        private readonly ITransactionsCardsBuider transactionsCardsBuider;
        private readonly ITransactionService transactionService;
        private readonly IFeedSnippetsCardsBuilder feedSnippetsCardsBuilder;
        private readonly IGoalManagmentCardsBuilder goalManagmentCardsBuilder;
        private readonly ICategoryEditingCardsBuilder categoryEditingCardsBuilder;
        private readonly IStatisticsCardsBuilder statisticsCardsBuilder;
        private readonly IDateTimeService dateTimeService;

        public FeedService(ICategoryService categoryService,
            ITransactionService transactionService,
            ITransactionsCardsBuider transactionsCardsBuider,
            IFeedSnippetsCardsBuilder feedSnippetsCardsBuilder,
            IStatisticsCardsBuilder statisticsCardsBuilder,
            ICategoryEditingCardsBuilder categoryEditingCardsBuilder,
            IGoalManagmentCardsBuilder goalManagmentCardsBuilder,
            IDateTimeService dateTimeService)
        {
            this.dateTimeService = dateTimeService;
            this.feedSnippetsCardsBuilder = feedSnippetsCardsBuilder;
            this.transactionsCardsBuider = transactionsCardsBuider;
            this.transactionService = transactionService;
            this.goalManagmentCardsBuilder = goalManagmentCardsBuilder;
            this.statisticsCardsBuilder = statisticsCardsBuilder;
            this.categoryEditingCardsBuilder = categoryEditingCardsBuilder;
        }

        /// <summary>
        /// The resulting order is category editing, goal management, statistics, an optional
        /// repeating help card, transactions and then snippets; snippet and statistics cards are
        /// built only when forFeed is true.
        /// </summary>
        public IList<ICard> GetCards(FeedFilter filter, DateInterval forPeriod, bool forFeed = true)
        {
            List<ICard> cards = new List<ICard>();
            // Transaction cards are built first but appended near the end, because the help card
            // is chosen from them.
            IList<TransactionsCard> transactionCards = transactionsCardsBuider
                .BuildCards(filter, forPeriod);
            IList<CategoryEditingCard> categoryEditingCards = categoryEditingCardsBuilder
                .BuildCards(filter, forPeriod);
            cards.AddRange(categoryEditingCards);
            IList<GoalManagementCard> goalManagementCards = goalManagmentCardsBuilder
                .BuildCards(filter, forPeriod);
            cards.AddRange(goalManagementCards);
            IList<FeedSnippetsCard> snippetsCard = new List<FeedSnippetsCard>();
            IList<StatisticsCard> statisticsCards = new List<StatisticsCard>();
            if (forFeed)
            {
                snippetsCard = feedSnippetsCardsBuilder.BuildCards(forPeriod, GetLatestDate(filter));
                statisticsCards = statisticsCardsBuilder.BuildCards(forPeriod, filter.Interval.EndDateExclude);
            }

            cards.AddRange(statisticsCards);

            // Picks the most recent card dated no later than today that still has incomplete
            // transactions.
            TransactionsCard lastIncompleteTransactionCard = transactionCards
                .OrderByDescending(t => t.Date)
                .FirstOrDefault(t =>
                    t.Date.Date <= dateTimeService.Now.Date &&
                    t.HasIncompleteTransactions);

            if (lastIncompleteTransactionCard != null &&
                lastIncompleteTransactionCard.HistoryList.Any())
            {
                DateTime intervalEndDate = filter.Interval.EndDateExclude;
                // Uses the same date rule as StatisticsCardsBuilder (01:00 on the earlier of the
                // interval end and today) only to test whether this period holds the statistics
                // card, so the help card lands on that page while taking the incomplete card's
                // date.
                DateTime cardDate = intervalEndDate < dateTimeService.Now.Date
                    ? intervalEndDate.Date.AddHours(1)
                    : dateTimeService.Now.Date.AddHours(1);
                if (cardDate >= forPeriod.StartDateInclude && cardDate < forPeriod.EndDateInclude)
                {
                    cards.Add(new RepeatingHelpCard
                    {
                        Date = lastIncompleteTransactionCard.Date.Date
                    });
                }
            }


            cards.AddRange(transactionCards);

            cards.AddRange(snippetsCard);

            return cards;
        }

        public DateTime GetEarliestDate(FeedFilter filter)
        {
            DateTime earliestTransactionDate = transactionService.GetEarliestTransactionDate(filter.CategoryUIds,
                filter.TagNames, filter.Interval);
            // DateTime.MinValue means no transaction was found; falling back to the filter's start
            // lets paging stop at the filter's boundary.
            if (earliestTransactionDate == DateTime.MinValue)
            {
                earliestTransactionDate = filter.Interval.StartDateInclude;
            }

            return earliestTransactionDate;
        }

        public DateTime GetLatestDate(FeedFilter filter)
        {
            DateTime latestTransaction = transactionService.GetLatestTransactionDateNotInTheFuture(filter.CategoryUIds,
                filter.TagNames, filter.Interval);
            // With no past transaction, MaxValue is passed to the snippets builder in place of a
            // latest date.
            if (latestTransaction == DateTime.MinValue)
            {
                latestTransaction = DateTime.MaxValue;
            }

            return latestTransaction;
        }

        public DateInterval? GetNextPeriod(FeedFilter filter, DateInterval? lastLoadedPeriod)
        {
            // The first page starts on the 1st of the current month when the filter ends after
            // today, otherwise on the 1st of the filter's end month, and it always ends at the
            // filter's EndDateInclude.
            if (!lastLoadedPeriod.HasValue)
            {
                if (filter.Interval.EndDateInclude > dateTimeService.Now.Date)
                {
                    var intervalStartDate = new DateTime(dateTimeService.Now.Year, dateTimeService.Now.Month, 1);
                    lastLoadedPeriod = DateInterval.Create(intervalStartDate, true, filter.Interval.EndDateInclude, true);
                }
                else
                {
                    var intervalStartDate = new DateTime(filter.Interval.EndDateExclude.Year,
                        filter.Interval.EndDateExclude.Month, 1);
                    lastLoadedPeriod = DateInterval.Create(intervalStartDate, true, filter.Interval.EndDateInclude, true);
                }
            }
            else
            {
                // Each later page steps back one month and ends at the previous start; for
                // example, a page starting on 1 March yields 1 February to 1 March, both ends
                // inclusive.
                lastLoadedPeriod = DateInterval.Create(lastLoadedPeriod.Value.StartDateInclude.AddMonths(-1), true,
                    lastLoadedPeriod.Value.StartDateInclude, true);
            }

            DateTime earliestDate = GetEarliestDate(filter);

            // The start is clamped to the earliest transaction only when that date falls inside
            // the period; a period lying wholly before it is returned unchanged, and the method
            // never returns null.
            if (lastLoadedPeriod.Value.StartDateInclude < earliestDate)
            {
                if (lastLoadedPeriod.Value.EndDateInclude > earliestDate)
                {
                    lastLoadedPeriod = DateInterval.Create(earliestDate, true, lastLoadedPeriod.Value.EndDateInclude, true);
                }
            }


            return lastLoadedPeriod;
        }
    }
}
