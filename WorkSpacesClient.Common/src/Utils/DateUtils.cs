/*
 * Gives the whole seconds elapsed since the Unix epoch in UTC, dropping any fraction, so 1234.9
 * seconds becomes 1234.
 */
using System;

namespace WorkSpacesClient.Common.Utils
{
    public class DateUtils
    {
        public static long SecondsSinceEpoch
        {
            get
            {
                var epochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                var timeSpan = DateTime.UtcNow - epochStart;
                return (long)(timeSpan.TotalMilliseconds / 1000); //get total timespan in seconds
            }
        }
    }
}
