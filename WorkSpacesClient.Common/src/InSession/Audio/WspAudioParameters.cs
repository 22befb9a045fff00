/*
 * Process-wide static string for the audio buffer size, readable and settable anywhere.
 */
namespace WorkSpacesClient.Common.InSession.Audio
{
    public static class WspAudioParameters
    {
        public static string AudioBufferSizeMilliSeconds { get; set; }
    }
}
