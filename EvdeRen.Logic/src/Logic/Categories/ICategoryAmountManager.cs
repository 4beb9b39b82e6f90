/*
 * Adjusts category amounts for a transaction between a source and a destination, each side with
 * its own amount, and for a deleted category together with its transactions.
 */
namespace Logic.Categories
{
    using System;
    using System.Collections.Generic;

    using EvdeRen.Data;

    public interface ICategoryAmountManager
    {
        void UpdateCategoriesForTransaction(string sourceUid, string destinationUid, decimal srcAmount,
            decimal dstAmount, DateTime date);

        void UpdateDeletedCategories(Category deletedCategory, IList<Transaction> transactionsToDelete);
    }
}
