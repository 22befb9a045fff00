/*
 * Identifies platform, device and client version inside a configuration request's ClientInfo.
 */
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class ClientInfo
    {
        public string Platform { get; set; }
        public string DeviceId { get; set; }
        public string Version { get; set; }
    }
}
