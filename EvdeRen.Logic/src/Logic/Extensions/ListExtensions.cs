/*
 * Adds items to a list only when the list doesn't already contain them, using the element type's
 * default equality.
 */
using System.Collections.Generic;

namespace Logic.Extensions
{
    public static class ListExtensions
    {
        public static void SafeAdd<T>(this List<T> list, T item)
        {
            if (!list.Contains(item))
                list.Add(item);
        }

        /// <summary>
        /// Duplicates within items are dropped too, because each add checks against the items added
        /// before it.
        /// </summary>
        public static void SafeAdd<T>(this List<T> list, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                list.SafeAdd(item);
            }
        }
    }
}
