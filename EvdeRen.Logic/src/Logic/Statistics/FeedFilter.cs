/*
 * Holds the criteria for a feed query: category uids, account uids, tag names and a date interval.
 * The Has* properties treat a null list and an empty list alike.
 */
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Common;

namespace Logic.Statistics
{
    public class FeedFilter
    {
        public FeedFilter(IEnumerable<string> categoryUIds, IEnumerable<string> accountUIds, IEnumerable<string> tagNames,
                          DateInterval interval)
        {
            CategoryUIds = categoryUIds;
            TagNames = tagNames;
            Interval = interval;
            AccountUIds = accountUIds;
        }

        public IEnumerable<string> CategoryUIds { get; private set; }
        public IEnumerable<string> AccountUIds { get; private set; }
        public IEnumerable<string> TagNames { get; private set; }
        public DateInterval Interval { get; private set; }
        public bool HasCategoryUIds
        {
            // Any enumerates the stored sequence on each read, so a lazy query passed to the
            // constructor is re-run every time.
            get { return CategoryUIds != null && CategoryUIds.Any(); }
        }
        public bool HasTagNames
        {
            get { return TagNames != null && TagNames.Any(); }
        }
    }
}
