/*
 * Wraps pie-statistics slices as parcelables and turns them back into a list. ToParcelableArray
 * gives each item its own wrapper, and ToCategoryList unwraps them in the same order.
 * ToCategoryList casts every element, so any element that is not a
 * CategoryPeriodStatisticsParcelable makes the cast throw.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    // Carries pie-statistics slices in an intent or a saved state.
    public class CategoryPeriodStatisticsParcelable : Java.Lang.Object, IParcelable
    {
        /// <summary>
        /// The wrapped slice; ToCategoryList returns this same reference.
        /// </summary>
        private readonly CategoryPeriodStatistics statistics;

        public CategoryPeriodStatisticsParcelable(CategoryPeriodStatistics statistics)
        {
            this.statistics = statistics;
        }

        public static IParcelable[] ToParcelableArray(IEnumerable<CategoryPeriodStatistics> items)
        {
            return items.Select(item => (IParcelable)new CategoryPeriodStatisticsParcelable(item)).ToArray();
        }

        public static List<CategoryPeriodStatistics> ToCategoryList(IParcelable[] items)
        {
            return items.Cast<CategoryPeriodStatisticsParcelable>().Select(item => item.statistics).ToList();
        }
    }
}
