/*
 * Validates the source and destination amount strings of a transaction. Only parsed, non-zero,
 * positive values pass, and the parsed amounts are returned alongside one overall flag.
 */
namespace Evderen.Logic.Transactions
{
    using System;
    using EvdeRen.Data;
    using EvdeRen.Logic;
    using Evderen.Logic.Transactions.Interfaces;

    public class TransactionAmountValidator : ITransactionAmountValidator
    {
        public Tuple<bool, decimal, decimal> CheckTransaction(
            string sourceAmount,
            string destinationAmount,
            Action<string> errorCallback)
        {
            var sourceResult = this.CheckAmount(sourceAmount);
            var destinationResult = this.CheckAmount(destinationAmount);
            // The error callback fires at most once, even when both amounts are invalid, and only
            // if a callback was given.
            InvokeErrorCallback(errorCallback, !sourceResult.Item1 || !destinationResult.Item1);

            return new Tuple<bool, decimal, decimal>(
                sourceResult.Item1 && destinationResult.Item1,
                sourceResult.Item2,
                destinationResult.Item2);
        }

        /// <summary>
        /// Unparsed input gives (false, 0), and zero fails. Negatives fail because CheckTransaction
        /// never allows them. If "-5" parses to -5, the result is (false, -5).
        /// </summary>
        private Tuple<bool, decimal> CheckAmount(string strAmount, bool allowNegative = false)
        {
            var amount = AmountValidator.GetDecimalValue(strAmount);
            var result = amount.HasValue && amount.Value != 0;

            if (result && Math.Sign(amount.Value) == -1 && !allowNegative)
            {
                result = false;
            }

            return new Tuple<bool, decimal>(result, amount ?? 0);
        }

        private static void InvokeErrorCallback(Action<string> errorCallback, bool invoke)
        {
            if (invoke && errorCallback != null)
            {
                errorCallback(EvdeRen.Data.Text.Current.EnterAmount);
            }
        }
    }
}
