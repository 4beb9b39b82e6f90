/*
 * Feed header card whose date and order are fixed by the constructor and cannot be changed
 * afterwards.
 */
using System;

namespace Feed.Model
{
    public class HeaderCardModel : IModelCard
    {
        public HeaderCardModel(DateTime date, int order)
        {
            Order = order;
            Date = date;
        }

        public int Order
        {
            get;
            private set;
        }

        public DateTime Date
        {
            get;
            private set;
        }
    }
}
