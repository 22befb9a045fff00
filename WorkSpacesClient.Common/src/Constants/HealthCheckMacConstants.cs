/*
 * Icon file names for health-check results; success, error and warning are PDF files, the empty
 * icon is PNG.
 */
namespace WorkSpacesClient.Common.Constants
{
    public static class HealthCheckMacConstants
    {
        public const string PATH_TO_SUCCESS_ICON = "Success.pdf";
        public const string PATH_TO_ERROR_ICON = "Error.pdf";
        public const string PATH_TO_EMPTY_ICON = "Empty.png";
        public const string PATH_TO_WARNING_ICON = "Warning.pdf";
    }
}
