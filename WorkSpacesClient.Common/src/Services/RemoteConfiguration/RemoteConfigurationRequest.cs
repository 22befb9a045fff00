/*
 * Base fields shared by the derived configuration requests: a version string and the client info.
 */
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class RemoteConfigurationRequest
    {
        public string Version { get; set; }
        public ClientInfo ClientInfo { get; set; }
    }
}
