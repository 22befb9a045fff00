/*
 * Holds the descriptive fields sent with a crash upload. DeviceType starts null and must be set,
 * because CrashReporter rejects an empty value, while every other string defaults to "Unknown".
 */
namespace WorkSpacesClient.Common.Services.CrashReporter
{
    /// <summary>
    /// String values for CrashMetadata.DeviceType, one per platform; they are static fields rather
    /// than const, so they can be reassigned at runtime.
    /// </summary>
    public static class DeviceType
    {
        public static string WorkSpacesSingularityAndroid = "<ANDROID_DEVICE_TYPE_ID>";
        public static string WorkSpacesSingularityMacOS = "<MACOS_DEVICE_TYPE_ID>";
        public static string WorkSpacesSingularityIOS = "<IOS_DEVICE_TYPE_ID>";
        public static string WorkSpacesSingularityChrome = "<CHROME_DEVICE_TYPE_ID>";
        public static string WorkSpacesSingularityWindows = "<WINDOWS_DEVICE_TYPE_ID>";
        public static string WorkSpacesSingularityLinux = "<LINUX_DEVICE_TYPE_ID>";
    }

    public class CrashMetadata
    {
        public string DeviceType { get; set; }

        public string DeviceUUID { get; set; } = "Unknown";

        public string OsBuildNumber { get; set; } = "Unknown";

        public string ProductVersion { get; set; } = "Unknown";

        public string MarketplaceId { get; set; } = "Unknown";

        public string BellatiaRegion { get; set; } = "Unknown";

        public string ErrorDomain { get; set; } = "Unknown";
    }
}
