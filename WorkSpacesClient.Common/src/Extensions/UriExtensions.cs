using System;
using System.Collections.Generic;
using System.Linq;

namespace WorkSpacesClient.Common.Extensions
{
    public static class UriExtensions
    {
        /// <summary>
        /// Splits the query into name=value pairs and unescapes both parts; pairs with no '=' or
        /// more than one are dropped, and a repeated name throws from ToDictionary.
        /// </summary>
        public static Dictionary<string, string> ParseQueryString(this Uri uri)
        {
            return uri.Query
                .Substring(uri.Query.IndexOf('?') + 1)
                .Split('&')
                .Select(o => o.Split('='))
                .Where(items => items.Count() == 2)
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0]),
                    pair => Uri.UnescapeDataString(pair[1]));
        }
    }
}
