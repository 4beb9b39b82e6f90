/*
 * Builds a RepeatingTransactionModel by copying a RepeatingTransaction's fields one to one.
 */
namespace EvdeRen.Data.Transactions.RepeatingTransactions
{
    public class RepeatingModelConverter : IRepeatingModelConverter
    {
        public RepeatingTransactionModel Convert(RepeatingTransaction repeating)
        {
            // Counter and Timestamp are not carried over, RepeatPastTransaction stays false, and
            // the model shares the source's RepeatingDays array.
            return new RepeatingTransactionModel
            {
                Id = repeating.Id,
                Prototype = repeating.Prototype,
                Period = repeating.Period,
                Frequency = repeating.Frequency,
                RepeatingDays = repeating.RepeatingDays,
                LastRepeatDate = repeating.LastRepeatDate,
                RepeatUntil = repeating.RepeatUntil,
                Deleted = repeating.Deleted
            };
        }
    }
}
