/*
 * Configuration request carrying localizer and error-definition version strings besides the base
 * fields.
 */
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class ErrorDefinitionRequest : RemoteConfigurationRequest
    {
        public string LocalizerVersion { get; set; }
        public string ErrorVersion { get; set; }
    }
}
