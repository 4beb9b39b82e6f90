/*
 * Holds the ordered card list that a feed adapter displays, either for the whole feed or, when
 * category ids are given, for a category screen. Setup resets state and calls Initialize, which
 * pages in earlier periods through LoadMoreCards until more than 24 cards are held or the earliest
 * transaction date is passed; each batch goes through the feed mapper together with the shared
 * headers list. Deleting or restoring a transaction reloads only that date's cards in
 * UpdateCardsOnDate and returns TransactionRange entries that tell the adapter which positions to
 * remove or refresh. Swipe dismissals keep the removed card so that it can be put back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Data;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Transactions.Repeating;
using Feed.Mapper;
using Feed.Model;
using Logic.Feed;
using Logic.Feed.Cards;
using Logic.Statistics;

namespace Feed.Adapter
{
    public class FeedAdapterDataManager : IFeedAdapterDataManager
    {
        public FeedAdapterDataManager(IFeedService feedService, IFeedDataMapper feedMapper,
            ITransactionController transactionController,
            IRecentlyDeletedTransactionController recentlyDeletedTransactionService,
            ICategoryUiController categoryController, IStatisticsController statisticsController, 
            IRepeatingTransactionService repeatingTransactionService)
        {
            this.repeatingTransactionService = repeatingTransactionService;
            this.statisticsController = statisticsController;
            this.recentlyDeletedTransactionService = recentlyDeletedTransactionService;
            this.transactionController = transactionController;
            this.feedMapper = feedMapper;
            this.feedService = feedService;
            this.categoryController = categoryController;
            lastDeletedTransaction = null;
            // -1 means no swipe has happened yet, so RestoreFromItemDismissToRight depends on
            // OnItemDismissToRight having run first.
            currentSwipePosition = -1;
        }

        private int currentSwipePosition { get; set; }

        /// <summary>
        /// Must be called before any other member, because it creates the card and header lists. A
        /// null categoryUids selects the full feed, and any non-null value, even an empty one,
        /// selects category mode. The earliest date from the feed filter limits how far
        /// LoadMoreCards pages back.
        /// </summary>
        public void Setup(Context context, IEnumerable<string> categoryUids = null)
        {
            internalCards = new List<ICard>();
            headers = new List<DateTime>();
            _earliestTransactionDate = feedService.GetEarliestDate(statisticsController.GetFeedFilter());
            _lastLoadedPeriod = null;
            this.categoryUids = categoryUids;
            feedMapper.Setup(context, IsForFeed());
            Initialize();
        }

        public int Count()
        {
            return internalCards.Count;
        }

        public bool NeedShowGuide()
        {
            // A guide is needed only on category screens whose loaded cards include no transaction
            // card.
            return internalCards.FindIndex(card => card is TransactionCardModel) == -1 && !IsForFeed();
        }

        private bool IsForFeed()
        {
            return categoryUids == null;
        }

        public long GetItemId(int position)
        {
            // The position doubles as the id, so an item's id changes whenever a card is inserted
            // or removed before it.
            return position;
        }

        public ICard GetItem(int position)
        {
            return internalCards[position];
        }

        public bool IsValidPosition(int position)
        {
            return position >= 0 && position < internalCards.Count;
        }


        /// <summary>
        /// Removes the card from the list only, without touching stored data, and remembers the
        /// card and its position for a later restore.
        /// </summary>
        public void OnItemDismissToRight(int position)
        {
            lastDeletedTransaction = internalCards[position];
            currentSwipePosition = position;
            internalCards.RemoveAt(position);
        }

        public int RestoreFromItemDismissToRight()
        {
            // Reinserts at the remembered position, so this depends on no other insertion or
            // removal having shifted indices since the dismissal.
            internalCards.Insert(currentSwipePosition, lastDeletedTransaction);
            return currentSwipePosition;
        }

        public int GetTodayItemIndex()
        {
            // LoadMoreCards pages backwards in time, so cards run from newest to oldest, and the
            // first card dated today or earlier marks where today starts. The result is -1 when
            // the list is empty or every card is dated in the future.
            return internalCards.FindIndex(c => c.Date.Date <= DateTime.Now.Date);
        }

        /// <summary>
        /// The card at position must be a transaction card. The method marks it as recently
        /// deleted, optionally stops its repeating parent, deletes it, then rebuilds the cards for
        /// its date.
        /// </summary>
        public List<TransactionRange> OnItemDismiss(int position, bool deleteRepeating = false)
        {
            lastDeletedTransaction = internalCards[position];
            var transactionUid = (internalCards[position] as TransactionCardModel).TransactionUid;
            recentlyDeletedTransactionService.Add(transactionUid);
            if (deleteRepeating)
            {
                var transaction = transactionController.Get(transactionUid);
                repeatingTransactionService.Stop(transaction.RepeatingParentId);
            }
            transactionController.Delete(transactionUid);
            return UpdateCardsOnDate(
                lastDeletedTransaction.Date,
                position);
        }

        /// <summary>
        /// Rebuilds all cards for one date from the feed service and returns ranges for the
        /// adapter. position is the adapter position of the removed card, or 0 when called from a
        /// restore.
        /// </summary>
        public List<TransactionRange> UpdateCardsOnDate(DateTime date, int position)
        {
            var ranges = new List<TransactionRange>();

            //if the transactions are on Category Screen, we want to reload Today's transactions as well
            if (date.Date != DateTime.Now.Date && categoryUids != null)
            {
                // Today's cards are removed and reloaded in place first, and they are reported as
                // an UpdateSection range with the removed length.
                var todayRange = RemoveCardsOnDate(DateTime.Now);
                var loadPeriod = DateInterval.Create(DateTime.Now.Date, true, DateTime.Now.AddDays(1).Date, true);
                var updatedCards = feedService.GetCards(statisticsController.GetFeedFilter(), loadPeriod, IsForFeed());
                var adapterCards = feedMapper.ProcessCards(updatedCards, headers);
                internalCards.InsertRange(todayRange.StartIndex, adapterCards);
                ranges.Add(new TransactionRange(todayRange.StartIndex, todayRange.Length,
                    UpdateTransactionAction.UpdateSection));
            }

            var range = RemoveCardsOnDate(date);

            var dateInterval = DateInterval.Create(date.Date, true, date.AddDays(1).Date, true);
            var updatedCardsForDate = feedMapper.ProcessCards(feedService.GetCards(statisticsController.GetFeedFilter(), dateInterval, IsForFeed()), headers);
            // A snippets card is dropped from the reloaded cards when the list already holds one,
            // so it does not appear twice.
            var statisticCardPosition = updatedCardsForDate.FindIndex(card => card.GetType() == typeof(FeedSnippetsCardModel));
            var currentStatisticCardPosition = internalCards.FindIndex(card => card.GetType() == typeof(FeedSnippetsCardModel));
            if (statisticCardPosition != -1 && currentStatisticCardPosition != -1)
            {
                updatedCardsForDate.RemoveAt(statisticCardPosition);
            }
            internalCards.InsertRange(range.StartIndex, updatedCardsForDate);

            // More reloaded cards than removed cards means the date gained a card, as in a
            // restore, and then no removal range is added; for example, 3 removed and 4 reloaded
            // gives true.
            var deletingOnSameDate = updatedCardsForDate.Count > range.Length;

            // No cards are left for the date, so the DeleteSection range from RemoveCardsOnDate is
            // passed on unchanged.
            if (updatedCardsForDate.Count == 0)
            {
                ranges.Add(range);
            }
            else
            {
                var deletedCardsCount = 0;
                if (!deletingOnSameDate)
                {
                    // If only non-transaction cards remain and position is not 0, a DeleteSection
                    // of length 2 is reported at position; otherwise a single RemoveItem is
                    // reported. The UpdateSection length is then the reloaded count minus that
                    // many, so 3 reloaded cards with one RemoveItem give an update range of 2 at
                    // range.StartIndex.
                    if (SectionDoesNotHaveTransaction(updatedCardsForDate) && position != 0)
                    {
                        ranges.Add(new TransactionRange(position, 2, UpdateTransactionAction.DeleteSection));
                        deletedCardsCount = 2;
                    }
                    else
                    {
                        ranges.Add(new TransactionRange(position, 1, UpdateTransactionAction.RemoveItem));
                        deletedCardsCount = 1;
                    }
                }
                ranges.Add(new TransactionRange(range.StartIndex, updatedCardsForDate.Count - deletedCardsCount,
                    UpdateTransactionAction.UpdateSection));
            }
            return ranges;
        }

        private void UpdateStatisticsCard()
        {
            var statisticCardIndex =
                internalCards.FindIndex(card => card is StatisticsCardModel);
            if (statisticCardIndex != -1)
            {
                var statisticCard = internalCards[statisticCardIndex] as StatisticsCardModel;
                statisticCard.NeedReloadStatistics = true;
            }
        }

        private TransactionRange RemoveCardsOnDate(DateTime date)
        {
            // The date's block starts at the first card dated on or before it, or at the end of
            // the list when there is none. The date's header entry is dropped and every card on
            // that date is removed, and the range returned holds that start and the number of
            // cards removed.
            var startOfRangeCards = internalCards.FindIndex(c => c.Date.Date <= date.Date);
            startOfRangeCards = startOfRangeCards == -1 ? internalCards.Count : startOfRangeCards;
            RemoveHeaderIfExist(date);
            var removedCards = internalCards.RemoveAll(c => c.Date.Date == date.Date);
            return new TransactionRange(startOfRangeCards, removedCards, UpdateTransactionAction.DeleteSection);
        }

        public ICard GetItem(string transactionUid)
        {
            // A null or empty uid throws, while a uid with no matching card returns null.
            if (string.IsNullOrEmpty(transactionUid))
            {
                throw new NullReferenceException(" GetItem transactionUids null - something went wrong");
            }

            var index = internalCards.FindIndex(card =>
            {
                var cardModel = card as TransactionCardModel;
                return cardModel != null && cardModel.TransactionUid == transactionUid;
            });

            return index == -1 ? null : internalCards[index];
        }

        public int GetItemPosition(string transactionUid)
        {
            // Returns -1 when no transaction card has this uid.
            return internalCards.FindIndex(c =>
            {
                var cardModel = c as TransactionCardModel;
                return cardModel != null && cardModel.TransactionUid == transactionUid;
            });
        }

        public List<TransactionRange> RestoreLastDeletedTransaction()
        {
            // A restore needs a prior OnItemDismiss or OnItemDismissToRight, and the stored card
            // is cast to a transaction card.
            if (lastDeletedTransaction == null)
            {
                throw new NullReferenceException("Nothing to restore, How does it happen?");
            }

            var transactionUid = (lastDeletedTransaction as TransactionCardModel).TransactionUid;
            recentlyDeletedTransactionService.Restore(transactionUid);

            // Passing 0 as position means that, when the reloaded count does not grow, the reply
            // is a single RemoveItem rather than a section delete.
            return UpdateCardsOnDate(lastDeletedTransaction.Date, 0);
        }

        public string GetTransactionUid(int position)
        {
            var transactionCardModel = internalCards[position] as TransactionCardModel;
            // A non-transaction card yields an empty string.
            return transactionCardModel != null ? transactionCardModel.TransactionUid : string.Empty;
        }

        /// <summary>
        /// Unlike Setup, this keeps the mapper setup and the category ids, and it loads only one
        /// batch through LoadMoreCards instead of filling up to the first-load size.
        /// </summary>
        public void ReloadData()
        {
            internalCards.Clear();
            headers.Clear();
            _lastLoadedPeriod = null;
            _earliestTransactionDate = feedService.GetEarliestDate(statisticsController.GetFeedFilter());
            LoadMoreCards();
        }

        private bool SectionDoesNotHaveTransaction(List<IModelCard> updatedCardsForDate)
        {
            // An empty list also gives true.
            var toReturn = true;
            foreach (var item in updatedCardsForDate)
            {
                toReturn &= item as TransactionCardModel == null;
            }

            return toReturn;
        }

        private IList<ICard> GetCardsForDate(DateTime date)
        {
            return internalCards.FindAll(d => d.Date.Date == date.Date);
        }

        /// <summary>
        /// Takes the period before the last loaded one and fetches its cards, skipping periods that
        /// have none. It returns false once a period starts before the earliest transaction date,
        /// and at that point the collected list is empty, because a non-empty batch ends the loop.
        /// On success it moves the guide and blank cards to the end.
        /// </summary>
        public bool LoadMoreCards()
        {
            IList<ICard> addingList = new List<ICard>();
            do
            {
                var interval = feedService.GetNextPeriod(statisticsController.GetFeedFilter(), _lastLoadedPeriod);
                // The period is recorded before the bound check, so the next call continues from
                // it.
                _lastLoadedPeriod = interval;
                if (interval.Value.StartDateInclude < _earliestTransactionDate)
                {
                    internalCards.AddRange(feedMapper.ProcessCards(addingList, headers));
                    return false;
                }
                addingList = feedService.GetCards(statisticsController.GetFeedFilter(), interval.Value, IsForFeed());
            } while (addingList.Count == 0);

            internalCards.AddRange(feedMapper.ProcessCards(addingList, headers));
            ReplaceGuideCardToEnd();
            ReplaceBlankCardToEnd();
            return true;
        }

        private void ReplaceGuideCardToEnd()
        {
            var transactionCardsCount = internalCards.Count(c => c is TransactionCardModel);
            // A guide card is kept last only on a single-category screen with 1 to 5 transaction
            // cards; in every other case an existing guide is removed. The new guide is dated six
            // years before now.
            if (transactionCardsCount >= 1 && transactionCardsCount <= 5 && categoryUids != null && categoryUids.Count() == 1)
            {
                var existingGuidePosition =
                    internalCards.FindIndex(c => !(c as GuideBotCardModel == null));

                var newGuide = new GuideBotCardModel(DateTime.Now.AddYears(-6), 9);
                if (existingGuidePosition == -1)
                {
                    internalCards.Add(newGuide);
                }
                else
                {
                    internalCards.RemoveAt(existingGuidePosition);
                    internalCards.Add(newGuide);
                }
            }
            else
            {
                var existingGuidePosition =
                    internalCards.FindIndex(c => !(c as GuideBotCardModel == null));

                if (existingGuidePosition != -1)
                {
                    internalCards.RemoveAt(existingGuidePosition);
                }
            }
        }

        private void ReplaceBlankCardToEnd()
        {
            // Each call removes the first blank card found and appends a fresh one, so the blank
            // card stays last after each successful load.
            var existingCardPosition =
                internalCards.FindIndex(c => !(c as BlankBotCardModel == null));

            var newCard = new BlankBotCardModel(DateTime.Now.AddYears(-6), 10);
            if (existingCardPosition == -1)
            {
                internalCards.Add(newCard);
            }
            else
            {
                internalCards.RemoveAt(existingCardPosition);
                internalCards.Add(newCard);
            }
        }


        public bool IsItemFirstTransactionInSection(int adapterPosition)
        {
            // True when the card directly above is a header; position 0 or an empty list gives
            // false.
            if (adapterPosition - 1 >= 0 && internalCards.Count > 0)
            {
                return internalCards[adapterPosition - 1] as HeaderCardModel != null;
            }
            
            return false;
        }

        private void Initialize()
        {
            // Keeps loading while the list holds 24 cards or fewer, and stops early when
            // LoadMoreCards reports that the earliest date has been passed.
            while (internalCards.Count <= FirstLoadCardsCount && LoadMoreCards())
            {
                //noop
            }
        }

        private void RemoveHeaderIfExist(DateTime date)
        {
            // Only the first header entry with that date is removed.
            var index = headers.FindIndex(h => h.Date == date.Date);
            if (index != -1)
            {
                headers.RemoveAt(index);
            }
        }

        public bool IsOpenDebtTransaction(int adapterPosition)
        {
            var cardModel = internalCards[adapterPosition] as TransactionCardModel;
            return cardModel != null && cardModel.IsOpenedDebt;
        }

        public bool IsClosedDebtTransaction(int adapterPosition)
        {
            var cardModel = internalCards[adapterPosition] as TransactionCardModel;
            return cardModel != null && cardModel.IsClosedDebt;
        }

        public bool IsCompleteTransaction(int adapterPosition)
        {
            var cardModel = internalCards[adapterPosition] as TransactionCardModel;
            return cardModel != null && cardModel.IsComplete;
        }

        public bool IsRepeatingUnstoppedTransaction(int adapterPosition)
        {
            var cardModel = internalCards[adapterPosition] as TransactionCardModel;
            if (cardModel == null)
            {
                return false;
            }
            // Reads the transaction and its repeating parent from storage. The result is true only
            // for a repeating card whose parent exists and is not marked deleted.
            var transaction = transactionController.Get(cardModel.TransactionUid);
            RepeatingTransactionModel repetingTransactionModel = repeatingTransactionService.Get(transaction.RepeatingParentId);
            return cardModel != null && cardModel.FromRepeating && repetingTransactionModel != null && !repetingTransactionModel.Deleted;
        }

        public bool IsRepeatingTransaction(int adapterPosition)
        {
            var cardModel = internalCards[adapterPosition] as TransactionCardModel;
            return cardModel != null && cardModel.FromRepeating;
        }

        private const string Tag = nameof(FeedAdapterDataManager);
        /// <summary>
        /// Initialize keeps loading until the list holds more than this many cards.
        /// </summary>
        private const int FirstLoadCardsCount = 24;
        private readonly IFeedService feedService;
        private readonly IFeedDataMapper feedMapper;
        private readonly ITransactionController transactionController;
        private readonly IRecentlyDeletedTransactionController recentlyDeletedTransactionService;
        private readonly ICategoryUiController categoryController;
        /// <summary>
        /// Dates of the header cards, passed to the feed mapper with each batch; a date's entry is
        /// removed when that date's cards are reloaded.
        /// </summary>
        private List<System.DateTime> headers;
        private readonly IStatisticsController statisticsController;
        private readonly IRepeatingTransactionService repeatingTransactionService;
        private IEnumerable<string> categoryUids;
        private DateTime _earliestTransactionDate;
        /// <summary>
        /// Null before the first load, and reset to null by Setup and ReloadData.
        /// </summary>
        private DateInterval? _lastLoadedPeriod;
        /// <summary>
        /// The card last removed by OnItemDismiss or OnItemDismissToRight, which both restore
        /// methods read.
        /// </summary>
        private ICard lastDeletedTransaction;
        private List<ICard> internalCards;
    }
}
