using System.Collections.Generic;
using System.Linq;

namespace WorkSpacesClient.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True for null or for a sequence with no elements; Any enumerates at most one element.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            return enumerable == null || !enumerable.Any();
        }
    }
}
