namespace EvdeRen.Data.Transactions.RepeatingTransactions
{
    public interface IRepeatingTransactionFactory
    {
        RepeatingTransaction CreateFrom(RepeatingTransactionModel model);
    }
}
