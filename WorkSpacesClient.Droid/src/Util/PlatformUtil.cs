/*
 * Classifies the device as Chromebook ARC, Chromebook or plain Android. A brand and manufacturer
 * both exactly equal to "chromium" wins first; otherwise the ARC device-management or PC hardware
 * feature means Chromebook, and anything else is Android.
 */
using Android.Content;
using Android.OS;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Droid.Util
{
    public class PlatformUtil
    {
        private static readonly string CHROMIUM = "chromium";
        private static readonly string FEATURE_ARC_DM = "org.chromium.arc.device_management";
        private static readonly string FEATURE_PC = "android.hardware.type.pc";

        public static Platform getCurrentPlatform(Context context)
        {


            if (Build.Brand.Equals(CHROMIUM) && Build.Manufacturer.Equals(CHROMIUM))
            {
                return Platform.CHROMEBOOK_ARC;
            }
            else if (context.PackageManager.HasSystemFeature(FEATURE_ARC_DM)
                                || context.PackageManager.HasSystemFeature(FEATURE_PC))
            {
                return Platform.CHROMEBOOK;
            }

            return Platform.ANDROID;
        }
    }
}
