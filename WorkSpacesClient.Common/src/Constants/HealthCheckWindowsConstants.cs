/*
 * Relative asset paths with forward slashes for health-check status icons; the connecting state
 * uses an animated GIF, the other four are PNG images.
 */
namespace WorkSpacesClient.Common.Constants
{
    public static class HealthCheckWindowsConstants
    {
        public const string PathToSuccessIcon = @"Assets/icon/Success.png";
        public const string PathToConnectingIcon = @"Assets/icon/ias-spinner.gif";
        public const string PathToErrorIcon = @"Assets/icon/Error.png";
        public const string PathToEmptyIcon = @"Assets/icon/Empty.png";
        public const string PathToWarningIcon = @"Assets/icon/Warning.png";
    }
}
