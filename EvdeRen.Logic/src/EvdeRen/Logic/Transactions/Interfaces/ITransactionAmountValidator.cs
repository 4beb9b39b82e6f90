namespace Evderen.Logic.Transactions.Interfaces
{
    using System;

    /// <summary>
    /// Provides validation functions for source and destination transaction amounts
    /// </summary>
    public interface ITransactionAmountValidator
    {
        Tuple<bool, decimal, decimal> CheckTransaction(string sourceAmount, string destinationAmount, Action<string> errorCallback = null);
    }
}
