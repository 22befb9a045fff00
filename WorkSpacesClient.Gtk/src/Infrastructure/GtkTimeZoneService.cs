/*
 * Returns a Windows time zone ID for the local machine. On Windows the local zone ID is used as it
 * is; elsewhere the local IANA ID is converted with TimeZoneConverter. Both paths log what they
 * found and fall back to Pacific Standard Time when the ID is blank or any exception is raised.
 */
using System.Runtime.InteropServices;
using TimeZoneConverter;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.Infrastructure
{
    public class GtkTimeZoneService : ITimeZoneService
    {
        private const string DefaultWindowsTimeZone = "Pacific Standard Time";

        public string GetWindowsEquivalentTimeZoneId()
        {
            // On Windows, TimeZoneInfo.Local.Id is already a Windows ID, so it needs no
            // conversion.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return WindowsTimeZoneId();
            }
            
            return WindowsEquivalentTimeZoneIdFromIana();
        }

        static string WindowsTimeZoneId()
        {
            try
            {
                var timeZone = System.TimeZoneInfo.Local.Id;
                // A null, empty or whitespace-only ID is treated as missing and the default is
                // returned.
                if (string.IsNullOrWhiteSpace(timeZone))
                {
                    Log.Warning("Found null or empty timezone, using default of " + DefaultWindowsTimeZone);
                    return DefaultWindowsTimeZone;
                }

                Log.Info("Found Timezone of " + timeZone);
                return timeZone;
            }
            catch (System.Exception ex)
            {
                Log.Warning($"Exception during retrieving timezone of type {ex.GetType()}, message {ex.Message}, using default of {DefaultWindowsTimeZone}");
                return DefaultWindowsTimeZone;
            }
        }

        static string WindowsEquivalentTimeZoneIdFromIana()
        {
            try
            {
                var timeZone = System.TimeZoneInfo.Local.Id;
                if (string.IsNullOrWhiteSpace(timeZone))
                {
                    Log.Warning("Found null or empty timezone, using default of " + DefaultWindowsTimeZone);
                    return DefaultWindowsTimeZone;
                }

                Log.Debug("Found IANA timezone of " + timeZone);
                // If the converter throws, for example for an ID it cannot map, the catch below
                // returns the default.
                var windowsTimeZone = TZConvert.IanaToWindows(timeZone);
                Log.Info("Found Timezone of " + timeZone);
                return windowsTimeZone;
            }
            catch (System.Exception ex)
            {
                Log.Warning($"Exception during retrieving timezone of type {ex.GetType()}, message {ex.Message}, using default of {DefaultWindowsTimeZone}");
                return DefaultWindowsTimeZone;
            }
        }
    }
}
