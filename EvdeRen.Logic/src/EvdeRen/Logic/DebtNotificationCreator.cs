/*
 * Builds a reminder notification for a debt transaction. It uses the transaction's source category
 * type to decide which way the debt goes. That choice picks both the amount shown, with its
 * currency, and the message text. The reminder is set for noon on the deadline day and carries the
 * transaction Uid so it can be traced back.
 */
namespace EvdeRen.Logic
{
    using Evderen.Services.CommonLogic.Enums;

    using EvdeRen.Data;
    using EvdeRen.Data.Notifications;
    using EvdeRen.Logic.Categories;
    using EvdeRen.Logic.Services;

    public class DebtNotificationCreator : INotificationCreator<Transaction>
    {
        public NotificationPrototype Create(Transaction debtTransaction, int id = 0)
        {
            var currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            var categoryService = IoCContainer.Container.Resolve<ICategoryService>();

            CategoryType transactionCategoryType = categoryService.Get(debtTransaction.SourceUid).CategoryType;
            // When the source category is a Debt category, the notification reads as paying a debt
            // and shows the source amount in the source category's currency. Otherwise it reads as
            // a debt to be returned and shows the destination amount in the destination category's
            // currency.
            bool isThisPayment = transactionCategoryType == CategoryType.Debt;

            Category sourceCategory = categoryService.Get(debtTransaction.SourceUid);
            Category destinationCategory = categoryService.Get(debtTransaction.DestinationUidVer2);

            string debtString = isThisPayment ? 
                currencyService.FormatMoney(debtTransaction.SourceAmount, sourceCategory.CurrencyId) : 
                currencyService.FormatMoney(debtTransaction.DestinationAmount, destinationCategory.CurrencyId);

            string debtToWriteMessage = isThisPayment ? 
                string.Format(Text.Current.PayDebtNotification, debtString) :
                string.Format(Text.Current.ReturnDebtNotification, debtString);

            var prototype = new NotificationPrototype
            {
                AlertBody = debtToWriteMessage,
                AlertAction = Text.Current.Return,
                FireDate = debtTransaction.DebtDeadLine.Date.AddHours(12),
                Priority = 1,
                TypeInfo = NotificationTypesEnum.GetDebtNotification
            };

            // Stores the transaction Uid in the notification's user info under the key "Uid".
            prototype.UserInfo.Add("Uid", debtTransaction.Uid);

            return prototype;
        }
    }
}
