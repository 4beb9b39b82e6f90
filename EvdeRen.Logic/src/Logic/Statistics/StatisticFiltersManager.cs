/*
 * Holds the statistics filters: an optional date interval, a set of category UIds and a set of tag
 * names. When they change, it tells listeners to reload statistics and the feed. The listeners are
 * the two Action properties, and every change that is not silent invokes statistics first, then
 * feed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Common;

namespace Logic.Statistics
{
    public class StatisticFiltersManager : IStatisticFiltersManager
    {
        private List<string> categoryUIds = new List<string>();
        private DateInterval? interval;
        private List<string> tagNames = new List<string>();

        /// <summary>
        /// These default to no-op delegates so they can be invoked without a null check. Assigning
        /// null would make every notifying call throw.
        /// </summary>
        public Action ShouldReloadStatistics { get; set; } = () => { };
        public Action ShouldReloadFeed { get; set; } = () => { };

        public StatisticFiltersManager()
        {
            // Silent, because no listener can be attached yet.
            Reset(true);
        }

        public void Reset(bool silent)
        {
            interval = null;
            tagNames.Clear();
            categoryUIds.Clear();
            if (!silent)
            {
                ShouldReloadStatistics();
                ShouldReloadFeed();
            }
        }

        public void ResetCategories(bool silent)
        {
            categoryUIds.Clear();
            if (!silent)
            {
                ShouldReloadStatistics();
                ShouldReloadFeed();
            }
        }

        public void ResetTags(bool silent)
        {
            tagNames.Clear();
            if (!silent)
            {
                ShouldReloadStatistics();
                ShouldReloadFeed();
            }
        }

        public IEnumerable<string> TagNames
        {
            get { return tagNames; }
        }

        public IEnumerable<string> CategoryUIds
        {
            get { return categoryUIds; }
        }

        public DateInterval? Interval
        {
            get { return interval; }
            // Notifies on every assignment, even when the value is unchanged.
            set
            {
                interval = value;
                ShouldReloadStatistics();
                ShouldReloadFeed();
            }
        }

        /// <summary>
        /// Silent by default, unlike the tag methods. A UId already present is not added twice, but
        /// it still triggers a reload when silent is false.
        /// </summary>
        public void AddCategoryUId(string uid, bool silent = true)
        {
            if (!categoryUIds.Contains(uid))
                categoryUIds.Add(uid);

            if (!silent)
            {
                ShouldReloadStatistics();
                ShouldReloadFeed();
            }
        }

        /// <summary>
        /// Always notifies, even when uid was not in the list.
        /// </summary>
        public void RemoveCategoryUId(string uid)
        {
            categoryUIds.Remove(uid);
            ShouldReloadStatistics();
            ShouldReloadFeed();
        }

        /// <summary>
        /// Always notifies, including when name was already present.
        /// </summary>
        public void AddTagName(string name)
        {
            if (!tagNames.Contains(name))
                tagNames.Add(name);

            ShouldReloadStatistics();
            ShouldReloadFeed();
        }

        public void RemoveTagName(string name)
        {
            tagNames.Remove(name);
            ShouldReloadStatistics();
            ShouldReloadFeed();
        }
    }
}
