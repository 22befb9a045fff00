using Android.OS;

namespace WorkSpacesClient.Droid.Util
{
    public class DeviceUtil
    {
        /// <summary>
        /// Determine whether the current android version is Honeycomb or more recent
        /// </summary>
        public static bool isHoneycomb()
        {
            // API level 11 is Honeycomb, so this holds for every device at API 11 or later.
            int sdkVersion = (int)Build.VERSION.SdkInt;
            return sdkVersion >= 11;
        }

        /// <summary>
        /// Determine whether the current android version is ICS or more recent
        /// </summary>
        public static bool isICS()
        {
            // API level 14 is Ice Cream Sandwich, so this holds for every device at API 14 or
            // later.
            int sdkVersion = (int)Build.VERSION.SdkInt;
            return sdkVersion >= 14;
        }
    }
}
