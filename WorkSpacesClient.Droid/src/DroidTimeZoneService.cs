/*
 * Reports the device's local time zone as a Windows time zone ID. It reads the local zone's ID,
 * treats it as an IANA name, and converts it with the TimeZoneConverter library. A blank ID, or
 * any exception during lookup or conversion, falls back to "Pacific Standard Time" instead of
 * surfacing an error.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;
using Diagnostics = WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid
{
    public class DroidTimeZoneService : ITimeZoneService
    {
        public string GetWindowsEquivalentTimeZoneId()
        {
            // Get the users IANA time zone identifier, e.g. Europe/London
            try
            {
                var myTimeZoneString = TimeZoneInfo.Local.Id;

                // Whitespace-only IDs are treated the same as null or empty ones.
                if (string.IsNullOrWhiteSpace(myTimeZoneString))
                {
                    Diagnostics.Log.Warning("Found null or empty timezone, using default of Pacific Standard Time");
                    return "Pacific Standard Time";
                }

                Diagnostics.Log.Debug("Found IANA timezone of " + myTimeZoneString);

                //Convert to windows timezone id
                var windowsTimeZone = TimeZoneConverter.TZConvert.IanaToWindows(myTimeZoneString);

                Diagnostics.Log.Info("Found Timezone of " + myTimeZoneString);

                return windowsTimeZone;
            }
            catch (Exception e)
            {
                // Catches every exception type, including a conversion failure for an IANA name
                // the library cannot map to a Windows zone.
                Diagnostics.Log.Warning($"Exception during retrieving timezone of type {e.GetType()}, message {e.Message}, using default of Pacific Standard Time");
                return "Pacific Standard Time";
            }
        }
    }
}
