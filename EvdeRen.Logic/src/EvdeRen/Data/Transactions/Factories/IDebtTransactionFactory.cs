/*
 * Contract for building a DebtPayment link from two transaction uids.
 */
namespace EvdeRen.Data.Transactions.Factories
{
    public interface IDebtTransactionFactory
    {
        DebtPayment Create(string debtPaymentTransactionUid, string debtTransactionUid);
    }
}
