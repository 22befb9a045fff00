using System.Collections.Generic;

namespace WorkSpacesClient.Common.Helpers
{
    public static class EnumberableHelper
    {
        /// <summary>
        /// Lazily yields each item the first time it appears, keeping first-seen order; equality is
        /// the type's default, so tuples compare field by field.
        /// </summary>
        public static IEnumerable<T> DistinctOrdered<T>(this IEnumerable<T> items)
        {
            var returnedItems = new HashSet<T>();

            foreach (var item in items)
            {
                if (returnedItems.Add(item))
                    yield return item;
            }
        }
    }
}
