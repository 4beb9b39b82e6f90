/*
 * Manages repeating transactions. It reads models by id or in full, builds a RepeatingTransaction
 * from a model and inserts it, and updates from a model. It also stops a series by parent id,
 * deletes per category, repeats transactions, and counts past occurrences from a first date.
 */
namespace EvdeRen.Logic.Transactions.Repeating
{
    using System;
    using System.Collections.Generic;

    using EvdeRen.Data;
    using EvdeRen.Data.Transactions.RepeatingTransactions;

    public interface IRepeatingTransactionService
    {
        RepeatingTransactionModel Get(string id);

        List<RepeatingTransactionModel> GetAll();

        RepeatingTransaction Create(RepeatingTransactionModel repeatingModel);

        void Insert(RepeatingTransaction repeating);

        RepeatingTransaction Update(RepeatingTransactionModel model);

        void DeleteForCategory(string categoryUid);

        void RepeatTransactions();

        void Stop(string repeatingParentId);

        int CalculatePastTransactions(DateTime firstDate, RepeatingTransactionModel repeatingModel);
    }
}
