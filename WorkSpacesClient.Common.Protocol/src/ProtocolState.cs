/*
 * Session lifecycle states with explicit values zero to eight; Unknown is zero, the default.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public enum ProtocolState
    {
        Unknown = 0,
        Initializing = 1,
        Connecting = 2,
        Connected = 3,
        Streaming = 4,
        Resizing = 5,
        Disconnecting = 6,
        Disconnected = 7,
        Reconnecting = 8,
    }
}
