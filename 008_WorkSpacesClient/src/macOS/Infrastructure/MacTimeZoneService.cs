using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.macOS.Infrastructure
{
    /// <summary>
    /// macOS names time zones by their IANA id; the service side wants the Windows id.
    /// </summary>
    public class MacTimeZoneService : ITimeZoneService
    {
        private const string DefaultWindowsTimeZone = "Pacific Standard Time";

        public string GetWindowsEquivalentTimeZoneId()
        {
            var timeZone = TimeZoneInfo.Local.Id;
            if (!string.IsNullOrWhiteSpace(timeZone) && TimeZoneInfo.TryConvertIanaIdToWindowsId(timeZone, out var windowsTimeZone))
            {
                Log.Info("Found Timezone of " + timeZone);
                return windowsTimeZone;
            }
            Log.Warning($"No Windows time zone for '{timeZone}', using default of {DefaultWindowsTimeZone}");
            return DefaultWindowsTimeZone;
        }
    }
}
