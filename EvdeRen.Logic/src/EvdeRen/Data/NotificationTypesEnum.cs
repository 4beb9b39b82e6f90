namespace EvdeRen.Data
{
    // Each notification has one value; the NOTIFICATION_* names are the ones read back from a fired notification.
    public enum NotificationTypesEnum
    {
        DailyBill,
        NOTIFICATION_DAILY_BILL_TYPE = DailyBill,
        GetDebtNotification,
        DebtPayment = GetDebtNotification,
        NOTIFICATION_DEBT_TYPE = GetDebtNotification,
        MissedTransaction,
        NOTIFICATION_MISSED_TRANSACTIONS = MissedTransaction,
        Retention,
        NOTIFICATION_RETENTION_TYPE = Retention,
        RetentionDaily,
        SaleNotification,
        Sale = SaleNotification,
        NOTIFICATION_SALE_TYPE = SaleNotification,
        TransactionInFuture,
        NOTIFICATION_FUTURE_TRANSACTION_TYPE = TransactionInFuture,
        NOTIFICATION_OVERDUE_TYPE,
        NOTIFICATION_REPEATABLE_TRANSACTION_TYPE
    }
}
