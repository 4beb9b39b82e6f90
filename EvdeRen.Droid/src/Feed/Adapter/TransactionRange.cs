/*
 * Holds a range of feed transactions, given as a start index and a length, together with the
 * UpdateTransactionAction to apply; the values are set only through the constructor.
 */
using System;
namespace Feed.Adapter
{
    public class TransactionRange
    {
        public TransactionRange(int startIndex, int length, UpdateTransactionAction action)
        {
            this.StartIndex = startIndex;
            this.Length = length;
            this.Action = action;
        }

        public int StartIndex
        {
            get;
            private set;
        }

        public int Length
        {
            get;
            private set;
        }

        public UpdateTransactionAction Action
        {
            get;
            private set;
        }
    }
}
