/*
 * Request-shaped payload for client branding, one entry per device type. Each entry is separate,
 * so a platform left empty by the service stays null.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class ClientBrandingDto
    {
        public DefaultClientBrandingAttributes DeviceTypeWindows { get; set; }
        public DefaultClientBrandingAttributes DeviceTypeOsx { get; set; }
        public DefaultClientBrandingAttributes DeviceTypeLinux { get; set; }
        public DefaultClientBrandingAttributes DeviceTypeAndroid { get; set; }
        /// <summary>
        /// iOS alone uses a separate attributes type, which adds logo URLs for higher display
        /// scales.
        /// </summary>
        public IosClientBrandingAttributes DeviceTypeIos { get; set; }
        public DefaultClientBrandingAttributes DeviceTypeWeb { get; set; }
    }
}
