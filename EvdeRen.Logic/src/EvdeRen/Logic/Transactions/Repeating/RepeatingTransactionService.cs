/*
 * Generates concrete transactions from repeating-transaction schedules. Each schedule holds a
 * prototype transaction, a period with a frequency, optional weekdays, an end date, a counter and
 * the date of its last repeat. RepeatTransaction is the shared step: it moves that date forward
 * through GetNextRepeatDate, copies the prototype into a new transaction and saves both. Create,
 * Insert, Update and RepeatTransactions drive that step, and Stop ends a schedule by marking it
 * deleted. Most changes end with TransactionChanged, which refreshes the main screen and marks
 * settings as not synchronized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Transactions.Factories;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic.Categories;
using Evderen.Logic.Transactions.Interfaces;
using EvdeRen.Logic.Transactions.Repeating;
using EvdeRen.Logic.Transactions.Repeating.WeekCalculator;
using Logic.EventBus;
using Services.CommonLogic.Common;
using IDateTimeService = Services.CommonLogic.Common.IDateTimeService;

namespace EvdeRen.Logic.Transactions.Repeating
{
    public class RepeatingTransactionService : IRepeatingTransactionService
    {
        private readonly IRepeatingTransactionRepository repeatingRepository;
        private readonly IRepeatingTransactionFactory repeatingFactory;
        private readonly ITransactionService transactionService;
        private readonly IRepeatingModelConverter repeatingConverter;
        private readonly ITransactionFactory transactionFactory;
        private readonly IEventBus eventBus;
        private readonly ISettingsService settingsService;
        private readonly IDateTimeService dateTimeService;
        private readonly ICategoryService categoryService;

        public RepeatingTransactionService(
            IRepeatingTransactionRepository repeatingRepository,
            IRepeatingTransactionFactory repeatingFactory,
            IRepeatingModelConverter repeatingConverter,
            ITransactionService transactionService,
            ITransactionFactory transactionFactory,
            IEventBus eventBus,
            ISettingsService settingsService,
            IDateTimeService dateTimeService,
            ICategoryService categoryService)
        {
            this.categoryService = categoryService;
            this.dateTimeService = dateTimeService;
            this.settingsService = settingsService;
            this.eventBus = eventBus;
            this.transactionFactory = transactionFactory;
            this.repeatingConverter = repeatingConverter;
            this.transactionService = transactionService;
            this.repeatingFactory = repeatingFactory;
            this.repeatingRepository = repeatingRepository;
        }

        public List<RepeatingTransactionModel> GetAll()
        {
            List<RepeatingTransaction> repeatingTransactions = repeatingRepository.GetAllExcludeDeleted();
            List<RepeatingTransactionModel> models = repeatingTransactions.Select(t => repeatingConverter.Convert(t)).ToList();
            return models;
        }

        public RepeatingTransactionModel Get(string id)
        {
            var transaction = repeatingRepository.Get(id);
            // Returns null for an unknown id instead of throwing.
            if (transaction == null)
                return null;
            return repeatingConverter.Convert(transaction);
        }

        public void RepeatTransactions()
        {
            var repeats = repeatingRepository.GetRepeatingFor(dateTimeService.Now.Date);

            foreach (var repeating in repeats)
            {
                // Each successful RepeatTransaction moves LastRepeatDate forward by one period, so
                // a schedule that fell several periods behind gets one transaction per missed
                // date; the loop ends once the date passes today or the schedule is stopped for a
                // deleted category or for passing RepeatUntil.
                while (repeating.LastRepeatDate <= dateTimeService.Now.Date && RepeatTransaction(repeating, false))
                {
                }
            }
            TransactionChanged();
        }

        public RepeatingTransaction Create(RepeatingTransactionModel repeatingModel)
        {
            // The prototype must be set; its Uid is used to load and update the stored prototype
            // transaction.
            if (repeatingModel.Prototype == null)
                throw new NullReferenceException("Repeating Model Protoype doesn't set on Create Repeating");

            RepeatingTransaction repeating = repeatingFactory.CreateFrom(repeatingModel);

            Transaction prototype = transactionService.Get(repeating.Prototype.Uid);

            DateTime repeatFrom;
            // With RepeatPastTransaction the schedule starts at the prototype's own date so missed
            // occurrences are filled in; otherwise a past prototype starts counting from now, e.g.
            // a daily prototype from last month gets its first copy tomorrow.
            if (repeatingModel.RepeatPastTransaction)
                repeatFrom = repeating.Prototype.Date;
            else
                repeatFrom = repeating.Prototype.Date.Date < dateTimeService.Now.Date ? dateTimeService.Now : repeating.Prototype.Date;
            repeating.LastRepeatDate = repeatFrom;

            prototype.RepeatingParentId = repeating.Id;
            // The prototype itself counts as completed only when its date is today or earlier.
            prototype.IsComplete = prototype.Date.Date <= dateTimeService.Now.Date;
            transactionService.Update(prototype);

            // RepeatPastTransaction
            while (repeatingModel.RepeatPastTransaction &&
		        repeating.LastRepeatDate < dateTimeService.Now.Date &&
                   repeating.LastRepeatDate < repeating.RepeatUntil &&
		        GetNextRepeatDate(repeating) <= dateTimeService.Now.Date)
		        if (!RepeatTransaction(repeating, true))
		            break;
                
            // Past occurrences up to today were created above as completed; this call adds the
            // next occurrence as not completed, so a new schedule shows one pending transaction
            // unless it is stopped here.
            RepeatTransaction(repeating, false);

            // The schedule is inserted only after RepeatTransaction has set its Counter and
            // LastRepeatDate.
            repeatingRepository.Insert(repeating);
            TransactionChanged();

            return repeating;
        }

        /// <summary>
        /// Unlike Create, this takes a ready schedule and only generates its next occurrence before
        /// saving it.
        /// </summary>
        public void Insert(RepeatingTransaction repeating)
        {
            RepeatTransaction(repeating, false);
            repeatingRepository.Insert(repeating);
            TransactionChanged();
        }

        public RepeatingTransaction Update(RepeatingTransactionModel model)
        {
            // Create Actual Transactions for RepeatingTransaction from Date
            // Delete all following transactions
            var repeating = repeatingFactory.CreateFrom(model);

            var transactions = transactionService.GetForRepeating(model.Id);

            // Only incomplete transactions dated after the new prototype date are removed;
            // completed ones and anything on or before that date stay.
            var deleteFollowing = transactions.Where(t => t.Date > model.Prototype.Date && !t.IsComplete.Value);
            foreach (Transaction transaction in deleteFollowing)
            {
                transactionService.Delete(transaction);
            }
            // The edited schedule replaces the old one: LastRepeatDate restarts at the prototype
            // date, the old record is stopped and marked deleted, and the next occurrence is
            // generated before the new record is inserted.
            repeating.LastRepeatDate = model.Prototype.Date;
            Stop(model.Id);
            RepeatTransaction(repeating, false);
            repeatingRepository.Insert(repeating);

            return repeating;
        }

        public void Stop(string repeatingParentId)
        {
            RepeatingTransaction repeating = repeatingRepository.Get(repeatingParentId);

            // An unknown id does nothing, so stopping twice or stopping a schedule that was never
            // inserted just returns.
            if (repeating == null)
                return;

            // Stopping keeps the record but flags it Deleted and moves LastRepeatDate to today;
            // the timestamp records the change.
            repeating.LastRepeatDate = dateTimeService.Now.Date;
            repeating.Deleted = true;

            repeating.Timestamp = dateTimeService.UtcTicks;
            repeatingRepository.Update(repeating);

            TransactionChanged();
        }

        public int CalculatePastTransactions(DateTime selectedDate, RepeatingTransactionModel repeatingModel)
        {
            int result = 0;
            // Writes selectedDate into the caller's model before building a schedule from it, so
            // the model keeps that date afterwards.
            repeatingModel.LastRepeatDate = selectedDate;

            var repeating = repeatingFactory.CreateFrom(repeatingModel);

            // Counts periods from selectedDate up to today, e.g. a daily schedule with frequency 1
            // starting three days ago steps three times and returns 3; a date of today or later
            // returns 0. This reads DateTime.Now rather than dateTimeService.
            while (repeating.LastRepeatDate < DateTime.Now.Date)
            {
                repeating.LastRepeatDate = GetNextRepeatDate(repeating);
                result++;
            }

            return result;
        }

        private bool RepeatTransaction(RepeatingTransaction repeating, bool isComplete)
        {
            // Both the source and destination categories must exist and not be deleted; otherwise
            // the schedule is stopped and the caller's loop ends.
            var category = categoryService.Get(repeating.Prototype.SourceUid);
            var destinationCategory = categoryService.Get(repeating.Prototype.DestinationUidVer2);
            if (category == null || category.Deleted || destinationCategory == null || destinationCategory.Deleted)
            {
                Stop(repeating.Id);
                return false;
            }

            var currentRepeatDate = GetNextRepeatDate(repeating);

            // LastRepeatDate is advanced before the RepeatUntil check, so the in-memory schedule
            // moves forward even when this call then stops it.
            repeating.LastRepeatDate = currentRepeatDate;

            if (currentRepeatDate.Date > repeating.RepeatUntil.Date)
            {
                Stop(repeating.Id);
                return false;
            }

            var transaction = transactionFactory.CreateBasedOn(repeating.Prototype);

            // Counter numbers each generated transaction; the schedule is saved with the new
            // counter and date before the transaction is inserted.
            repeating.Counter++;

            repeating.Timestamp = dateTimeService.UtcTicks;
            repeatingRepository.Update(repeating);

            transaction.Counter = repeating.Counter;
            transaction.Date = repeating.LastRepeatDate;
            transaction.RepeatingParentId = repeating.Id;
            transaction.IsComplete = isComplete;

            transactionService.Insert(transaction);

            return true;
        }

        private DateTime GetNextRepeatDate(RepeatingTransaction repeating)
        {
            DateTime date = dateTimeService.Now.Date;
            switch (repeating.Period)
            {
                case RepeatingPeriod.Day:
                    // Day, Month and Year add Frequency units to the date part of LastRepeatDate;
                    // AddMonths clamps to the month's last day, so January 31 plus one month gives
                    // February 28 or 29, and later steps continue from that date.
                    date = repeating.LastRepeatDate.Date.AddDays(repeating.Frequency);
                    break;
                case RepeatingPeriod.Week:
                    // With no weekdays selected the next date is the current moment, including its
                    // time of day.
                    if (!repeating.RepeatingDays.Any())
                    {
                        date = DateTime.Now;
                    }
                    else
                    {
                        // Looks first for a selected weekday later in LastRepeatDate's week; if
                        // none remains, jumps 7 × Frequency days ahead and takes the earliest
                        // selected day of that week. With Monday and Thursday selected, frequency
                        // 2 and LastRepeatDate on a Thursday, the result is the first selected day
                        // of the week fourteen days later.
                        var invokeDates = GetInvokeDatesForCurrentWeek(repeating.LastRepeatDate,
                            repeating.RepeatingDays).Where(d => d.Date > repeating.LastRepeatDate);
                        if (!invokeDates.Any())
                        {
                            invokeDates = GetInvokeDatesForCurrentWeek(repeating.LastRepeatDate.AddDays(7*repeating.Frequency), repeating.RepeatingDays);
                        }
                        date = invokeDates.First();
                    }
                    break;
                case RepeatingPeriod.Month:
                    date = repeating.LastRepeatDate.Date.AddMonths(repeating.Frequency);
                    break;
                case RepeatingPeriod.Year:
                    date = repeating.LastRepeatDate.Date.AddYears(repeating.Frequency);
                    break;
                default:
                    throw new NotImplementedException("Wrong RepeatingPeriod type");
            }
            return date;
        }

        private List<DateTime> GetInvokeDatesForCurrentWeek(DateTime date, DayOfWeek[] daysToInvoke)
        {
            var result = new List<DateTime>();
            // Pairs the i-th entry of GetDaysInWeek with the week's start plus i days and keeps
            // selected weekdays, so the list is in ascending date order and First() gives the
            // earliest.
            DateTime startWeek = date.StartOfWeek();
            DayOfWeek[] days = DayOfWeekHelper.GetDaysInWeek();
            for (int i = 0; i < days.Length; i++)
            {
                DateTime day = startWeek.AddDays(i);
                if (daysToInvoke.Contains(days[i]))
                    result.Add(day);
            }
            return result;
        }

        private void TransactionChanged()
        {
            // Refreshes the main screen and sets AllChangesSynchronized to false.
            eventBus.UpdateMainScreen();
            settingsService.AllChangesSynchronized = false;
        }

        public void DeleteForCategory(string categoryUid)
        {
            // Stops each schedule linked to the category; each Stop raises its own
            // TransactionChanged.
            var repeatingList = repeatingRepository.GetRepeatingForCategory(categoryUid);
            foreach (var repeating in repeatingList)
            {
                Stop(repeating.Id);
            }
        }
    }
}
