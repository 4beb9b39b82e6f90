/*
 * Builds the app's schedule of local notifications and reacts when one of them is opened.
 * UpdateNotifications rebuilds NotificationsByDay from scratch and runs each Create method in a
 * fixed order. Each Create method hands a parameter and a creator to ScheduleNotification, which
 * files the resulting prototype under its fire day and favours lower Priority values within each
 * day. A subclass then pushes the collected prototypes out through CommitNotification.
 * HandleLocalNotification parses the type from a notification's user info, logs an analytics event
 * and raises the matching event, while a debt uid waits in DebtTransactionUid until
 * DidPanelsViewControllerLoad is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Notifications;
using EvdeRen.Logic.Notifications.NotificationCreators;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Interfaces;

namespace EvdeRen.Logic
{
    public abstract class NotificationService : INotificationService
	{
		/// <summary>
		/// Prototypes grouped by the calendar date of their FireDate. UpdateNotifications and
		/// DeleteAllNotifications each replace it with a new instance, and it is null until one of
		/// them runs, so a Create method needs one of those called first.
		/// </summary>
		protected Dictionary<DateTime, List<NotificationPrototype>> NotificationsByDay;
		private readonly ISaleService saleService;
		private readonly ITransactionService transactionService;
		private readonly IDebtService debtTransactionsService;
		private readonly INotificationServiceSettings settings;
		protected readonly ISettingsService settingsService;
		private readonly IAnalyticsService analyticService;
		private readonly EvdeRen.Data.Common.ILogger logger;

        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check even
        /// when nothing has subscribed.
        /// </summary>
        public event Action<string> DebtNotificationReceived = a => { };
        public event Action SaleNotificationReceived = () => { };
        public event Action<Transaction> RepeatingNotificationReceived = a => { };
        public event Action FutureNotificationReceived = () => { };
        public event Action BillNotificationReceived = () => { };
        public event Action MissedTransactionsNotificationReceived = () => { };

		/// <summary>
		/// One creator per notification kind; ScheduleNotification passes each creator its
		/// parameter and an id, and drops a null result.
		/// </summary>
		private readonly DebtNotificationCreator _debtNotificationCreator = new DebtNotificationCreator();
		private readonly SaleNotificationCreator _saleNotificationCreator = new SaleNotificationCreator();
		private readonly RetentionNotificationCreator _retentionNotificationCreator = new RetentionNotificationCreator();
		private readonly DailyBillNotificationCreator _dailyBillNotificationCreator = new DailyBillNotificationCreator();
		private readonly MissedTransactionsNotificationCreator _missedTransactionsNotificationCreator = new MissedTransactionsNotificationCreator();
		private readonly OverdueTransactionNotificationCreator overdueCreator = new OverdueTransactionNotificationCreator();
		private readonly TransactionInFutureNotifcationCreator _transactionInFutureNotifcationCreator = new TransactionInFutureNotifcationCreator();
		private readonly RepeatingNotificationCreator repeatingNotificationCreator = new RepeatingNotificationCreator();

		/// <summary>
		/// Only the hour and minute, 11:15, are read, as the time of day for the sale notification.
		/// </summary>
		protected DateTime ProfitTime = new DateTime(1990, 7, 16, 11, 15, 0);

		protected NotificationService(ISaleService saleService, ITransactionService transactionService, IDebtService debtTransactionsService, ISettingsService settingsService, INotificationServiceSettings settings, IAnalyticsService analyticService, EvdeRen.Data.Common.ILogger logger)
		{
			this.logger = logger;
			this.analyticService = analyticService;
			this.settingsService = settingsService;
			this.debtTransactionsService = debtTransactionsService;
			this.saleService = saleService;
			this.transactionService = transactionService;
			this.settings = settings;
		}

		/// <summary>
		/// Holds the uid from an opened debt notification that arrived before
		/// DidPanelsViewControllerLoad was true, so it can be picked up later; nothing here clears
		/// it.
		/// </summary>
		public string DebtTransactionUid { get; set; }

		public bool DidPanelsViewControllerLoad { get; set; }

		/// <summary>
		/// The order of the Create calls matters, because ScheduleNotification decides against
		/// prototypes already filed for the same day, so the order sets which kind is filed first.
		/// Any exception is only written to the console and skips CommitNotification, leaving the
		/// partly rebuilt dictionary uncommitted.
		/// </summary>
		public virtual void UpdateNotifications()
		{
			NotificationsByDay = new Dictionary<DateTime, List<NotificationPrototype>>();

			if (settingsService.NotificationsEnabled) 
			{
				try 
				{
					CreateDebtNotifications();
					CreateSaleNotifications();
					CreateRetentionNotifications();
					CreateDailyBillNotifications();
					CreateMissedTransactionsNotifications();
					CreateTransactionsInFutureNotifications();

					CommitNotification();
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
			else
			{
				// With notifications turned off, the dictionary is emptied through the virtual
				// DeleteAllNotifications so that any subclass override also runs.
				DeleteAllNotifications();
			}
		}

		public abstract void CommitNotification();

		public abstract void RegisterForNotifications();

		/// <summary>
		/// Returns quietly for null or empty user info, a missing type key, or a type string that
		/// Enum.TryParse rejects.
		/// </summary>
		public virtual void HandleLocalNotification(Dictionary<String, String> userInfo)
		{
			if (userInfo == null || !userInfo.Any())
			{
				return;
			}

			if (!userInfo.ContainsKey(UserInfoKeys.TypeInfoKey))
			{
				return;
			}

			// The -1 default survives only when the type string is null or empty; it matches no
			// case below, so nothing is logged or raised.
			NotificationTypesEnum type = (NotificationTypesEnum)(-1); //some wrong value as a default

			string stringType = userInfo[UserInfoKeys.TypeInfoKey];
			if (!String.IsNullOrEmpty(stringType))
			{
				if (!Enum.TryParse(stringType, out type))
				{
					return;
				}
			}

			LogNotificationAnalyticEvents(type);

			switch (type)
			{
				// Debt notifications carry their uid under the key Uid, and
				// HandledDebtTransactionNotification either raises DebtNotificationReceived now or
				// stores the uid for later.
				case NotificationTypesEnum.NOTIFICATION_DEBT_TYPE:				
					HandledDebtTransactionNotification(userInfo["Uid"]);
				break;
				case NotificationTypesEnum.NOTIFICATION_SALE_TYPE:
					SaleNotificationReceived();
				break;
				case NotificationTypesEnum.NOTIFICATION_REPEATABLE_TRANSACTION_TYPE:
					// The transaction is looked up again by uid, and a missing one is logged as an
					// error instead of raising RepeatingNotificationReceived.
					var transactionUid = userInfo["transactionUid"];
					var transaction = transactionService.Get(transactionUid);
					if (transaction != null)
					{
						RepeatingNotificationReceived(transaction);
					}
				    else
				    {
				        logger.Error("Can't find Repeating Transaction", new NullReferenceException());
				    }
				break;
				case NotificationTypesEnum.NOTIFICATION_FUTURE_TRANSACTION_TYPE:
					FutureNotificationReceived();
				break;
				case NotificationTypesEnum.NOTIFICATION_DAILY_BILL_TYPE:
					BillNotificationReceived();
				break;
				case NotificationTypesEnum.NOTIFICATION_MISSED_TRANSACTIONS:
					// The flag is set before the event is raised, so subscribers already see
					// NeedReollacateMissedTransactions as true.
					settingsService.NeedReollacateMissedTransactions = true;
					MissedTransactionsNotificationReceived();
				break;
			}
		}

		/// <summary>
		/// Each listed type maps to one analytics event; retention and overdue are logged here
		/// although HandleLocalNotification raises nothing for them, and unlisted values log
		/// nothing.
		/// </summary>
		public void LogNotificationAnalyticEvents(NotificationTypesEnum notificationType)
		{
			switch (notificationType)
			{
			case NotificationTypesEnum.NOTIFICATION_DEBT_TYPE:
					analyticService.LogEvent(AnalyticEventEnum.NotificationDebtOpened);
				break;
				case NotificationTypesEnum.NOTIFICATION_SALE_TYPE:
					analyticService.LogEvent(AnalyticEventEnum.NotificationSaleOpened);
				break;
			case NotificationTypesEnum.NOTIFICATION_RETENTION_TYPE:
					analyticService.LogEvent(AnalyticEventEnum.NotificationRetentionOpened);
				break;
			case NotificationTypesEnum.NOTIFICATION_REPEATABLE_TRANSACTION_TYPE:
					analyticService.LogEvent(AnalyticEventEnum.NotificationReccurentOpened);
				break;
			case NotificationTypesEnum.NOTIFICATION_FUTURE_TRANSACTION_TYPE:
					analyticService.LogEvent(AnalyticEventEnum.NotificationFutureTransactionOpened);
				break;
			case NotificationTypesEnum.NOTIFICATION_OVERDUE_TYPE:
					analyticService.LogEvent(AnalyticEventEnum.NotificationDailyOpened);
				break;
			case NotificationTypesEnum.NOTIFICATION_DAILY_BILL_TYPE:
					analyticService.LogEvent(AnalyticEventEnum.NotificationDailyBillOpened);
				break;
			case NotificationTypesEnum.NOTIFICATION_MISSED_TRANSACTIONS:
					analyticService.LogEvent(AnalyticEventEnum.NotificationMissedTransactionsOpened);
				break;
			}
		}

		public virtual void DeleteAllNotifications()
		{
			NotificationsByDay = new Dictionary<DateTime, List<NotificationPrototype>>();
		}

		protected void CreateDebtNotifications()
		{
			// Only open debts with a deadline set (not the default value) that falls today or
			// later are scheduled; comparing dates alone lets a deadline earlier today still pass.
			var debtTransactions = debtTransactionsService.GetOpenedDebtTransactions()
				.Where(t => t.DebtDeadLine != default(DateTime) && t.DebtDeadLine.Date >= DateTime.Now.Date);

			foreach (var debtTransaction in debtTransactions)
			{
				ScheduleNotification(debtTransaction, _debtNotificationCreator);
			}
		}

		protected void CreateSaleNotifications()
		{
			if (saleService.ShowSaleNotification)
			{
				// DateForSale is offset by ProfitTime's 11 hours 15 minutes, so a DateForSale at
				// midnight gives 11:15 that day; the result is then marked as UTC without
				// converting its value.
				var saleDateTime = saleService.DateForSale.AddHours(ProfitTime.Hour).AddMinutes(ProfitTime.Minute);
				ScheduleNotification(DateTime.SpecifyKind(saleDateTime, DateTimeKind.Utc), _saleNotificationCreator);
			}
		}

		protected void CreateRetentionNotifications()
		{
			var today = DateTime.Now.Date;

			//repeat every day for a week
			const int startingNotificationDay = 1; //skip notification for today, since it's already built into the app
			const int endingNotificationDay = 7;
			// The bound is exclusive, so this covers days 1 through 6 from today, once per
			// configured time; with two configured times it files 12 prototypes.
			for (int dayFromToday = startingNotificationDay; dayFromToday < endingNotificationDay; dayFromToday++)
			{
				foreach (var time in settings.RetentionNotifiactionTimes)
				{
                    var dayAndTime = today.AddDays(dayFromToday).AddHours(time.Hour).AddMinutes(time.Minute);

					ScheduleNotification(dayAndTime, _retentionNotificationCreator);
				}
			}

			//repeat weekly for a month
			var retentionCurrentWeekly = DateTime.Now.Date.AddDays(endingNotificationDay); //start the day after we hit our last daily message
            // Steps one day at a time from today plus 7 while that midnight is not later than now
            // plus one month, so the day one month ahead is included: at 14:00 on the 15th, the
            // scan runs from the 22nd to the 15th of next month. Each day gets at most one
            // prototype, checked in order: the first of the month at 10:00 with id 1, the last of
            // the month at 20:00 with id 1, otherwise Mondays at 10:00 and Sundays at 20:00 with
            // id 2.
            for (; (DateTime.Now.AddMonths(1) - retentionCurrentWeekly).TotalDays >= 0; retentionCurrentWeekly = retentionCurrentWeekly.AddDays(1))
			{
				if (retentionCurrentWeekly.Day == 1)
				{
                    ScheduleNotification(retentionCurrentWeekly.Date.AddHours(10), _retentionNotificationCreator, 1);
				}
                else if (retentionCurrentWeekly.Day == 1 || retentionCurrentWeekly.Date.AddDays(1).Month != retentionCurrentWeekly.Date.Month)
				{
                    // Reached on a month's last day, which is detected by the next day falling in
                    // a different month.
                    ScheduleNotification(retentionCurrentWeekly.Date.AddHours(20), _retentionNotificationCreator, 1);
				}
				else if (retentionCurrentWeekly.DayOfWeek == DayOfWeek.Monday)
				{	
                    ScheduleNotification(retentionCurrentWeekly.Date.AddHours(10), _retentionNotificationCreator, 2);
				}
				else if (retentionCurrentWeekly.DayOfWeek == DayOfWeek.Sunday)
				{
                    ScheduleNotification(retentionCurrentWeekly.Date.AddHours(20), _retentionNotificationCreator, 2);
				}
			}
		}

		protected void CreateTransactionsInFutureNotifications()
		{
			var futureTransactions = transactionService.GetFutureTransactions();
			foreach (var futureTransaction in futureTransactions)
			{
				// Transactions without a RepeatingParentId get a single future-transaction
				// prototype, while repeating ones get two prototypes from the repeating creator,
				// with ids 0 and 1.
				if (string.IsNullOrWhiteSpace(futureTransaction.RepeatingParentId))
                {
                    ScheduleNotification(futureTransaction, _transactionInFutureNotifcationCreator);
				}
				else
				{
                    ScheduleNotification(futureTransaction, repeatingNotificationCreator);
                    ScheduleNotification(futureTransaction, repeatingNotificationCreator, 1);
				}
			}

			// One overdue prototype, dated today at midnight, is filed whenever any overdue
			// transaction exists.
			var hasOverdueTransactions = transactionService.HasOverdueTransactions();
			if (hasOverdueTransactions)
			{
				ScheduleNotification(DateTime.Now.Date, overdueCreator);
			}
		}

		protected void CreateDailyBillNotifications()
		{
			if (settingsService.DailyReportsEnabled)
			{
				// Looks at the window from today's midnight to tomorrow's midnight; if it holds
				// any transaction, a bill prototype is filed for noon tomorrow.
				var transactions = transactionService.GetForPeriod(DateTime.Now.Date, DateTime.Now.Date.AddDays(1));
				bool haveTransactions = transactions.Any();
				if (haveTransactions)
				{
					var dailyNotificationTime = DateTime.Now.Date.AddDays(1).AddHours(12);
					ScheduleNotification(dailyNotificationTime, _dailyBillNotificationCreator);				
				}				
			}
		}

		protected void CreateMissedTransactionsNotifications()
		{
            // The first prototype fires at 20:00 three days from now and keeps its unspecified
            // DateTime kind.
            DateTime missedTransactionsDate = DateTime.Now.AddDays(3).Date.AddHours(20);
            ScheduleNotification(missedTransactionsDate, _missedTransactionsNotificationCreator);

            const int weeksInAdvance = 3;
            // Runs four times (i from 0 to 3), adding 7 days each time, so prototypes land on days
            // 3, 10, 17, 24 and 31, five in all; the later four are marked UTC without conversion.
            for (int i = 0; i <= weeksInAdvance; i++)
            {
                const int addDaysInAdvance = 7;
                missedTransactionsDate = missedTransactionsDate.AddDays(addDaysInAdvance);
                ScheduleNotification(DateTime.SpecifyKind(missedTransactionsDate, DateTimeKind.Utc), _missedTransactionsNotificationCreator);
            }

		}

        /// <summary>
        /// Files the creator's prototype under its fire date while favouring lower Priority values
        /// on each day. For example, a day holding priorities 2 and 2 with a new 1 has both removed
        /// and is re-created with only the new one; a new 3 stops at the first 2 and is not filed;
        /// a new 2 is appended.
        /// </summary>
        private void ScheduleNotification<T>(T creatorParam, INotificationCreator<T> notificationCreator, int id = 0)
		{
			var notif = notificationCreator.Create(creatorParam, id);
			if (notif == null)
			{
				return;
			}

			// Keyed by date only, so all prototypes firing on one calendar day compete with each
			// other.
			DateTime notifDate = notif.FireDate.Date;

			if (NotificationsByDay.ContainsKey(notifDate))
			{
				var existingNotifications = NotificationsByDay[notifDate];

				// Distinct priorities, in the order they first appear in that day's list.
				var existingNotificationsPriorities = existingNotifications.Select(not => not.Priority).ToList().Distinct().ToList();
				var prioritiesToReplace = new List<int>();

				// For each existing priority, a lower new value marks that priority for removal,
				// an equal value appends the new prototype once, and the first existing value
				// lower than the new one stops the scan.
				foreach (var priority in existingNotificationsPriorities)
				{
					if (notif.Priority > priority)
					{
						break; //new notification has less priority - we shouldn't add it's data to NotificationsByDay dictionary
					}
					else if (notif.Priority < priority)
					{
						prioritiesToReplace.Add(priority);
					}
					else if (notif.Priority == priority)
					{
						NotificationsByDay[notifDate].Add(notif);
					}
				}

				if (prioritiesToReplace.Any())
				{
					foreach (var priority in prioritiesToReplace)
					{
						existingNotifications.RemoveAll(not => not.Priority == priority);
					}

					// The new prototype is filed here only when the removals leave the day empty.
					bool emptyAfterRemove = !existingNotifications.Any();
					if (emptyAfterRemove)
					{
						NotificationsByDay.Remove(notifDate);
						NotificationsByDay.Add(notifDate, new List<NotificationPrototype> { notif });
					}
				}
			}
			else
			{
				NotificationsByDay.Add(notifDate, new List<NotificationPrototype> { notif });
			}
		}

		/// <summary>
		/// An empty uid is ignored. Otherwise the event fires at once if the panels have loaded; if
		/// not, the uid is kept in DebtTransactionUid.
		/// </summary>
		protected virtual void HandledDebtTransactionNotification(string debtTransactionUid)
		{
			if (string.IsNullOrEmpty(debtTransactionUid))
			{
				return;
			}

			if (DidPanelsViewControllerLoad)
			{
				DebtNotificationReceived(debtTransactionUid);
			}
			else
			{
				DebtTransactionUid = debtTransactionUid;
			}
		}
	}
}
