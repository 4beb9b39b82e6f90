/*
 * Turns domain feed cards into view models for a card list. Setup must run first: it loads the
 * neutral, green and orange colours and the isForFeed flag, and every Transform depends on them.
 * ProcessCards sorts cards newest first and sends each one by its exact runtime type to a
 * Transform overload, dropping cards that yield no models. It adds a date header before each
 * transaction group whose day is not yet in the caller's headers collection. It then regroups
 * everything by day, ordered by each model's Order, and sets position flags on transaction rows
 * and padding on snippet blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using EvdeRen.Droid;
using EvdeRen.Droid.Classes.Feed.Model;
using EvdeRen.Logic;
using Feed.Model;
using Logic.Feed.Cards;
using EvdeRen.Data;
using EvdeRen.Data.Feed;

namespace Feed.Mapper
{
    public class FeedDataMapper : IFeedDataMapper
    {
        /// <summary>
        /// These colours and isForFeed are set only in Setup; redColor is loaded from the orange
        /// resource.
        /// </summary>
        private Color neutralColor;
        private Color greenColor;

        private bool isForFeed;
        private Color redColor;
        private readonly ISettingsService settingsService;

        public FeedDataMapper(ISettingsService settingsService)
        {
            this.settingsService = settingsService;
        }

        public void Setup(Context context, bool isForFeed = true)
        {
            neutralColor = context.Resources.GetColor(Resource.Color.neutral_9B9B9B);
            greenColor = context.Resources.GetColor(Resource.Color.green);
            redColor = context.Resources.GetColor(Resource.Color.orange_FF9900);

            this.isForFeed = isForFeed;
        }

        /// <summary>
        /// headers is read and written: each day that gets a header is added to it, so passing the
        /// same collection to later calls stops that day from getting a second header.
        /// </summary>
        public List<IModelCard> ProcessCards(ICollection<ICard> cards, ICollection<DateTime> headers)
        {
            // Newest-first ordering decides the order in which headers and groups are appended,
            // and so the order of days in the result.
            cards = cards.OrderByDescending(c => c.Date).ToList();
            var processCards = new List<IModelCard>();
            foreach (var card in cards)
            {
                // Types are compared exactly, so a card whose runtime type matches none of the
                // four branches (including a subclass of one) produces no models and is skipped.
                var cardType = card.GetType();

                var cardModels = new List<IModelCard>();

                if (cardType == typeof(TransactionsCard))
                {
                    var transactions = Transform(card as TransactionsCard);

                    transactions.RemoveAll(c => c is TransactionCardModel && (c as TransactionCardModel).Deleted);

                    // The summary model carries the day at midnight, so descending order puts it
                    // after that day's transactions. OrderByDescending is stable and the summary
                    // was appended last, so a tie still leaves it last.
                    transactions = transactions.OrderByDescending(tc => tc.Date).ToList();

                    cardModels.AddRange(transactions);
                }
                else if (cardType == typeof(FeedSnippetsCard))
                {
                    var snippetsCard = Transform(card as FeedSnippetsCard);
                    if (snippetsCard.Snippets.Any())
                    {
                        cardModels.Add(snippetsCard);
                    }
                }
                else if (cardType == typeof(GoalManagementCard))
                {
                    var goalManagementCardModel = Transform(card as GoalManagementCard);
                    cardModels.Add(goalManagementCardModel);
                }
                else if (cardType == typeof(RepeatingHelpCard))
                {
                    var goalManagementCardModel = Transform(card as RepeatingHelpCard);
                    cardModels.Add(goalManagementCardModel);
                }

                // A header is added only for transaction cards that produced at least one model;
                // snippet, goal and help cards never add one.
                if (cardModels.Count > 0)
                {
                    if (cardType == typeof(TransactionsCard))
                    {
                        AddHeaderIfNeeded(headers, processCards, card.Date.Date);
                    }
                    processCards.AddRange(cardModels);
                }
            }

            var sortedTransactionCards = SortTransactionCards(processCards);

            SetupTransactionCardsBackground(sortedTransactionCards);

            return sortedTransactionCards;
        }

        public StatisticsCardModel Transform(StatisticsCard statisticCard)
        {
            return new StatisticsCardModel(statisticCard.Date, 0);
        }

        /// <summary>
        /// A null card throws through ValidateCard. Deleted histories come back null and are
        /// skipped. The summary is added only in feed mode and only when some transaction survived.
        /// A Change of exactly 0 counts as green. The balance is passed on as a delegate, so it is
        /// worked out later by whoever renders the summary.
        /// </summary>
        public List<IModelCard> Transform(TransactionsCard transactionsCard)
        {
            var transactions = new List<IModelCard>();
            ValidateCard(transactionsCard);
            IList<TransactionHistory> mappedTransaction = transactionsCard.HistoryList;
            foreach (TransactionHistory t in mappedTransaction)
            {
				var transCard = Transform(t);
				if (transCard != null)
				{
					transactions.Add(transCard);
				}
            }

            if (isForFeed && transactions.Any())
            {
                Color summaryColor = transactionsCard.Change >= 0 ? greenColor : redColor;
                var summaryCard = new TransactionCardSummaryModel(
                    transactionsCard.Date.Date,
                    transactionsCard.GetFormattedBalanceDelegate,
                    transactionsCard.FormattedChange,
                    summaryColor, 2);
                transactions.Add(summaryCard);
            }

            return transactions;
        }

        /// <summary>
        /// Returns null for a deleted transaction, so every caller must filter nulls;
        /// Transform(TransactionsCard) does so.
        /// </summary>
        public TransactionCardModel Transform(TransactionHistory transactionHistory)
        {
            var amountColor = CalculateAmountColor(transactionHistory);
            if (transactionHistory.Transaction.Deleted)
            {
                return null;
            }


            return new TransactionCardModel(
				transactionHistory.Transaction.Date,
				transactionHistory.Transaction.Uid,
                transactionHistory.SourceCategoryName, 
				transactionHistory.DestinationCategoryName, 
				transactionHistory.Amount, amountColor, 
				transactionHistory.AdditionalInfo,
                transactionHistory.Transaction.Note,
                1,
                transactionHistory.IsComplete,
                transactionHistory.FromRepeating,
                transactionHistory.IsClosedDebt,
                transactionHistory.IsOpenedDebt,
                transactionHistory.ForFeed,
                transactionHistory.Transaction.Deleted);
        }

        /// <summary>
        /// Keeps only NewsArticle and YouTube snippets, and each snippet model gets the card's date
        /// rather than a date of its own. If nothing is kept the model holds an empty list, and
        /// ProcessCards then drops it.
        /// </summary>
        public FeedSnippetsCardModel Transform(FeedSnippetsCard feedSnippetsCard)
        {
            ValidateCard(feedSnippetsCard);
            var feedSnippetModels = new List<FeedSnippetModel>();

            foreach (var snippet in feedSnippetsCard.Snippets)
            {
                if (snippet.Type == FeedSnippetType.NewsArticle || snippet.Type == FeedSnippetType.YouTube)
                {
                    var card = Transform(feedSnippetsCard.Date, snippet);
                    feedSnippetModels.Add(card);
                }
            }

            return new FeedSnippetsCardModel(feedSnippetsCard.Date, feedSnippetModels, 0);
        }

        public FeedSnippetModel Transform(DateTime date, FeedSnippet feedSnippet)
        {
            return new FeedSnippetModel(
                feedSnippet.UId,
                date,
                feedSnippet.Type,
                feedSnippet.Subject,
                feedSnippet.Icon,
                feedSnippet.Title,
                feedSnippet.Description,
                feedSnippet.BodyPicture,
                feedSnippet.ActionTitle,
                feedSnippet.ActionLink,
                feedSnippet.Priority,
                1
            );
        }

        public GoalManagementCardModel Transform(GoalManagementCard goalManagementCard)
        {
            return new GoalManagementCardModel(
                0,
                goalManagementCard.Date,
                goalManagementCard.AmountPercent,
                goalManagementCard.IsFullAmountAccumulated,
                goalManagementCard.GoalUid,
                goalManagementCard.Amount,
                goalManagementCard.LimitAmount
                );
        }

        /// <summary>
        /// Neutral wins over sign: IsNeutral gives grey; otherwise IsPositive gives green; anything
        /// else gives orange.
        /// </summary>
        private Color CalculateAmountColor(TransactionHistory transactionHistory)
        {
            return transactionHistory.IsNeutral ? neutralColor : 
				(transactionHistory.IsPositive ? greenColor : redColor);
        }

        /// <summary>
        /// Throws NullReferenceException for a null card before any of its members are read.
        /// </summary>
        private static void ValidateCard(object card)
        {
            if (card == null)
            {
                throw new NullReferenceException();
            }
        }

        /// <summary>
        /// Days are compared without time, and the header model is built from the date passed in;
        /// ProcessCards already passes card.Date.Date.
        /// </summary>
        private static void AddHeaderIfNeeded(ICollection<DateTime> headers, ICollection<IModelCard> processCards, DateTime date)
        {
            if (headers.Contains(date.Date)) return;

        	processCards.Add(new HeaderCardModel(date, 0));
        	headers.Add(date.Date);
        }

        /// <summary>
        /// GroupBy keeps days in first-appearance order and keeps each day's items in input order,
        /// so days stay newest first. The stable OrderBy(Order) then reorders only within a day,
        /// and equal Order values keep their existing order. Models of different kinds from the
        /// same day end up in one group.
        /// </summary>
        private static List<IModelCard> SortTransactionCards(IEnumerable<IModelCard> processedCards)
        {
            var orderedCards = new List<IModelCard>();
			var groups = processedCards.GroupBy(c => c.Date.Date);
			foreach (var group in groups)
			{
			    var transactionCardsPerDate = group.OrderBy(c => c.Order);

			    orderedCards.AddRange(transactionCardsPerDate);
			}
            return orderedCards;
        }

        /// <summary>
        /// A transaction row is first when no transaction precedes it. It is last-in-feed when a
        /// summary follows it, and last-in-history when it ends a run of transactions with no
        /// summary after it. IsCardItself marks a lone transaction with no summary. Example:
        /// [Header, A, B, Summary] makes A first only and B last-in-feed. In history mode, [Header,
        /// C] makes C first, last-in-history and IsCardItself.
        /// </summary>
        private static void SetupTransactionCardsBackground(List<IModelCard> cards)
        {
            for (int i = 0; i < cards.Count; i++)
            {
                var transactionCardModel = cards[i] as TransactionCardModel;
                if (transactionCardModel != null)
                {
                    bool isFirstTransaction = (i - 1 < 0 || (i - 1 >= 0 && !(cards[i - 1] is TransactionCardModel)));
                    bool isLastTransaction = (i + 1 >= cards.Count || (i + 1 < cards.Count && !(cards[i + 1] is TransactionCardModel)));

                    transactionCardModel.IsFirstInSection = isFirstTransaction;

                    transactionCardModel.IsLastInFeedSection = (i + 1 < cards.Count && cards[i + 1] is TransactionCardSummaryModel);
                    transactionCardModel.IsLastInHistorySection = isLastTransaction && !transactionCardModel.IsLastInFeedSection;

                    transactionCardModel.IsCardItself = isFirstTransaction && isLastTransaction && transactionCardModel.IsLastInHistorySection;
                }

                var snippetsCardModel = cards[i] as FeedSnippetsCardModel;
                if (snippetsCardModel != null)
                {
                    // A snippets block gets padding unless it is the first item or sits directly
                    // under a header.
                    snippetsCardModel.NeedPaddingAbove = (i - 1 >= 0 && !(cards[i - 1] is HeaderCardModel));
                }
            }
        }

        public RepeatingHelpCardModel Transform(RepeatingHelpCard repeatingHelpCard)
        {
            return new RepeatingHelpCardModel(repeatingHelpCard.Date, 0);
        }
    }
}
