/*
 * Builds a notification for a transaction dated in the future, set to fire at the transaction's
 * date. Its text gives the destination amount, formatted in the destination category's currency
 * with the rouble sign swapped for "р.", and that category's name.
 */
namespace EvdeRen.Logic
{
    using System;

    using EvdeRen.Data;
    using EvdeRen.Data.Notifications;
    using EvdeRen.Logic.Categories;
    using EvdeRen.Logic.Services;

    public class TransactionInFutureNotifcationCreator : INotificationCreator<Transaction>
    {
        public NotificationPrototype Create(Transaction transaction, int id = 0)
        {
            var categoryService = IoCContainer.Container.Resolve<ICategoryService>();
            // The destination category supplies both the currency used for formatting and the name
            // shown in the text.
            Category category = categoryService.Get(transaction.DestinationUidVer2);

            var currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            string moneyMessage = currencyService.FormatMoney(transaction.DestinationAmount, category.CurrencyId).Replace("₽", "р.");

            var prototype = new NotificationPrototype
            {
                AlertBody = string.Format(Text.Current.FutureTransactionNotification, moneyMessage, category.Name),
                AlertAction = Text.Current.LogInTitle,
                TypeInfo = NotificationTypesEnum.TransactionInFuture,
                FireDate = transaction.Date,
                Priority = 1
            };

            return prototype;
        }
    }
}
