/*
 * Builds the DebtPayment record that links the uid of a payment transaction to the uid of a debt
 * transaction.
 */
namespace EvdeRen.Data.Transactions.Factories
{
    public class DebtTransactionFactory : IDebtTransactionFactory
    {
        public DebtPayment Create(string debtPaymentTransactionUid, string debtTransactionUid)
        {
            return new DebtPayment
            {
                DebtPaymentTransactionUid = debtPaymentTransactionUid,
                DebtTransactionUid = debtTransactionUid
            };
        }
    }
}
