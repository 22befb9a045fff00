/*
 * Configuration reply giving an error-definition version number and path alongside the base
 * fields.
 */
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class ErrorDefinitionResponse : RemoteConfigurationResponse
    {
        public float Version { get; set; }
        public string Path { get; set; }
    }
}
