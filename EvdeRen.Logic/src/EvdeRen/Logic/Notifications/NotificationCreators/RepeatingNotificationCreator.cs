/*
 * Builds the reminder for one occurrence of a repeating transaction. The body shows the amount,
 * formatted in the currency of the destination category, and that category's name. The
 * transaction's Uid is stored in UserInfo under "transactionUid".
 */
namespace EvdeRen.Logic.Notifications.NotificationCreators
{
    using EvdeRen.Data;
    using EvdeRen.Data.Notifications;
    using EvdeRen.Logic.Categories;
    using EvdeRen.Logic.Services;

    /// <summary>
    /// Reminds of an occurrence of a repeating transaction on its day (id 0) and the day after (id 1).
    /// </summary>
    public class RepeatingNotificationCreator : INotificationCreator<Transaction>
    {
        public NotificationPrototype Create(Transaction transaction, int id = 0)
        {
            // Both services come from the container; if Get returns null, reading
            // category.CurrencyId throws.
            Category category = IoCContainer.Container.Resolve<ICategoryService>().Get(transaction.DestinationUidVer2);
            string moneyMessage = IoCContainer.Container.Resolve<ICurrencyService>()
                .FormatMoney(transaction.DestinationAmount, category.CurrencyId);

            // FireDate is Date plus id days and keeps the time of day of Date. For example, id 1
            // fires exactly 24 hours after the occurrence.
            var prototype = new NotificationPrototype
            {
                AlertBody = string.Format(Text.Current.FutureTransactionNotification, moneyMessage, category.Name),
                AlertAction = Text.Current.LogInTitle,
                TypeInfo = NotificationTypesEnum.NOTIFICATION_REPEATABLE_TRANSACTION_TYPE,
                FireDate = transaction.Date.AddDays(id),
                Priority = 1
            };

            prototype.UserInfo.Add("transactionUid", transaction.Uid);

            return prototype;
        }
    }
}
