/*
 * Contract for turning a RepeatingTransactionModel into a stored RepeatingTransaction.
 */
using EvdeRen.Data.Transactions.RepeatingTransactions;

namespace EvdeRen.Data.Transactions.Factories
{
    public interface IRepeatingTransactionFactory
    {
        RepeatingTransaction CreateFrom(RepeatingTransactionModel model);
    }
}
