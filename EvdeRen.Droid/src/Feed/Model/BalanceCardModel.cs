/*
 * Feed card model for the balance card; Order is set after construction, and Date always returns
 * the default DateTime.
 */
using System;

namespace Feed.Model
{
    public class BalanceCardModel : IModelCard
    {
        public BalanceCardModel()
        {
        }

        public int Order
        {
            get;
            set;
        }

        public DateTime Date
        {
            get
            {
                return default(DateTime);
            }
        }
    }
}
