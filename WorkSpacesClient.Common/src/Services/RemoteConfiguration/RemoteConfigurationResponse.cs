/*
 * Base fields shared by configuration replies: an error code string and a message.
 */
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class RemoteConfigurationResponse
    {
        public string ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
