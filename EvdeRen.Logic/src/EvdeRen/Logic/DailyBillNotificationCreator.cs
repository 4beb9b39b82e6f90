/*
 * Builds the daily-bill notification. It sets the current day's expense against the average
 * expense of recent days that had spending, and reads both through the statistics and currency
 * services resolved from the IoC container in the constructor. The date passed to Create is used
 * as the fire date only when there was spending on the current day.
 */
namespace EvdeRen.Logic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EvdeRen.Data;
    using EvdeRen.Data.Notifications;
    using EvdeRen.Logic.Services;

    public class DailyBillNotificationCreator : INotificationCreator<DateTime>
    {
        private IOldStatisticsService statisticService;
        private ICurrencyService currencyService;

        public DailyBillNotificationCreator()
        {
            statisticService = IoCContainer.Container.Resolve<IOldStatisticsService>();
            currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
        }

        public NotificationPrototype Create(DateTime fireDate, int id = 0)
        {
            // GetDayStatistics is given the current date, so this amount is the expense recorded
            // for the current day.
            decimal yesterdayExpenseAmount = this.statisticService.GetDayStatistics(DateTime.Now.Date).ExpenseAmount;
            List<DayStatistics> statistics = new List<DayStatistics>();

            // Walks back 30 days, counting today as index 0, so the oldest day checked is 29 days
            // ago.
            for (int index = 0; index < 30; index++)
            {
                DayStatistics dayStatistics = this.statisticService.GetDayStatistics(DateTime.Now.AddDays(-index).Date);
                // Days with no expense are left out, so they do not pull the average down. For
                // example, expenses of 100 and 300 on two days and nothing on the other days give
                // an average of 200, not 400/30.
                if (dayStatistics.ExpenseAmount != 0)
                {
                    statistics.Add(dayStatistics);
                }
            }

            decimal averageValue = 0;

            // Average throws on an empty sequence, so the average stays 0 when no day in the
            // window had an expense.
            if (statistics.Any())
            {
                averageValue = statistics.Average(ds => ds.ExpenseAmount);
            }

            // Math.Abs shows the size of each amount whatever its sign, and the rouble sign that
            // FormatMoney produces is swapped for the text "р.". With no expense on the current
            // day, FireDate is set to DateTime.MaxValue, which moves the notification to the
            // latest date the type can hold.
            var prototype = new NotificationPrototype
            {
                AlertBody = string.Format(Text.Current.DailyBillNotification,
                    currencyService.FormatMoney(Math.Abs(yesterdayExpenseAmount)).Replace("₽", "р."),
                    currencyService.FormatMoney(Math.Abs(averageValue)).Replace("₽", "р.")),
                AlertAction = Text.Current.LogInTitle,
                FireDate = yesterdayExpenseAmount != 0 ? fireDate : DateTime.MaxValue,
                TypeInfo = NotificationTypesEnum.DailyBill,
                Priority = 1
            };

            return prototype;
        }
    }
}
