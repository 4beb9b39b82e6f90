/*
 * Contract for the statistics filter state, which is an optional date interval plus tag-name and
 * category-uid collections, with callbacks for reloading statistics or the feed.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;

namespace Logic.Statistics
{
    public interface IStatisticFiltersManager
    {
        Action ShouldReloadStatistics { get; set; }

        Action ShouldReloadFeed { get; set; }

        /// <summary>
        /// Nullable, so a filter with no interval selected can be represented.
        /// </summary>
        DateInterval? Interval { get; set; }

        IEnumerable<string> TagNames { get; }

        void AddTagName(string name);

        void RemoveTagName(string name);

        IEnumerable<string> CategoryUIds { get; }

        void AddCategoryUId(string uid, bool silent);

        void RemoveCategoryUId(string uid);

        void Reset(bool silent);

        void ResetCategories(bool silent);

        void ResetTags(bool silent);
    }
}
