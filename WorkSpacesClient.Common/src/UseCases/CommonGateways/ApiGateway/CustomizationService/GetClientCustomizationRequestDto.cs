/*
 * Inputs for a customization lookup; MaxResults is a string, so any limit is passed through as
 * text.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class GetClientCustomizationRequestDto
    {
        public string OrgName { get; set; }
        public string ClientPlatform { get; set; }
        public string ClientVersion { get; set; }
        public string MaxResults { get; set; }
    }
}
