/*
 * Client configuration flags as returned by the service, each kept as a raw string rather than
 * parsed to a bool or enum.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class ClientConfigurationDto
    {
        public string reconnectEnabled { get; set; }
        public string logUploadEnabled { get; set; }
        public string clientExperiencePolicy { get; set; }
    }
}
