/*
 * Contract for turning a stored repeating transaction into its editable model.
 */
namespace EvdeRen.Data.Transactions.RepeatingTransactions
{
    public interface IRepeatingModelConverter
    {
        RepeatingTransactionModel Convert(RepeatingTransaction repeating);
    }
}
