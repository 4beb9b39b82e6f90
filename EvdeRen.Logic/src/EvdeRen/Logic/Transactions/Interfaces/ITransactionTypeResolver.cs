namespace Evderen.Logic.Transactions.Interfaces
{
    using EvdeRen.Data;

    /// <summary>
    /// Provides a way to resolve transaction type based on source and destination accounts
    /// </summary>
    public interface ITransactionTypeResolver
    {
        TransactionType Resolve(Category source, Category destination, bool isVirtual);
    }
}
