/*
 * Converts categories, transactions, tags and repeating transactions to protocol messages and
 * back, plus expenses to messages and cards to feed snippets.
 */
using EvdeRen.Data;
using EvdeRen.Data.Feed;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using Logic.FinanceAnalytics;
using Proto;

namespace EvdeRen.Logic
{
    public interface IProtoConverter
    {
        CategoryProto ToProto(Category category);

        TransactionProto ToProto(Transaction transaction);

        TagProto ToProto(Tag tag);

        RepeatingProto ToProto(RepeatingTransaction repeating);

        /// <summary>
        /// Expenses and feed cards convert one way only; there is no ToObject for them.
        /// </summary>
        ExpenseProto ToProto(FinanceAnalyticExpenseModel expense);

        Category ToObject(CategoryProto proto);

        Transaction ToObject(TransactionProto proto);

        Tag ToObject(TagProto proto);

        RepeatingTransaction ToObject(RepeatingProto proto);

        FeedSnippet ToFeedSnippet(CardProto card);
    }
}
