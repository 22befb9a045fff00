using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// On Windows the local time zone id already is the Windows id the service expects.
    /// </summary>
    public class WindowsTimeZoneService : ITimeZoneService
    {
        private const string DefaultWindowsTimeZone = "Pacific Standard Time";

        public string GetWindowsEquivalentTimeZoneId()
        {
            var timeZone = TimeZoneInfo.Local.Id;
            if (string.IsNullOrWhiteSpace(timeZone))
            {
                Log.Warning("Found null or empty timezone, using default of " + DefaultWindowsTimeZone);
                return DefaultWindowsTimeZone;
            }
            return timeZone;
        }
    }
}
