/*
 * Contract for debts and their payments, looked up by transaction uid: paying off, linking payment
 * uids to a debt, amounts, closed state and removal.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;

namespace EvdeRen.Logic
{
    public interface IDebtService
    {
        /// <summary>
        /// Amounts arrive as strings, and errorCallback, when supplied, receives a string.
        /// </summary>
        Transaction PayOffDebt(Category source, Category destination, string sourceAmount, string destinationAmount, Transaction debtTransaction, Action<string> errorCallback = null);
        /// <summary>
        /// Links many payment uids to one debt uid; GetDebtTransactionUid reads the link back from
        /// a payment.
        /// </summary>
        void CreateDebtPayments(IList<string> debtPaymentTransactionUids, string debtTransactionUid);
        IEnumerable<string> GetDebtPaymentTransactionUids(string debtTransactionUid);
        string GetDebtTransactionUid(string debtPaymentTransactionUid);
        decimal GetPaymentAmount(string transactionUid);
        bool IsDebtClosed(string transactionUid);
        bool IsDebtPayment(string transactionUid);
        bool IsDebt(string sourceUid, string destUid);
        void Remove(string transactionUid);
        void DeletePaymentsForTransactions(IEnumerable<string> transactionsUids);
        void ExcludeDebtPaymentTransactions(IList<TransactionHistory> transactionHistoryList, string forCategory);
        IEnumerable<Transaction> GetOpenedDebtTransactions();
    }
}
