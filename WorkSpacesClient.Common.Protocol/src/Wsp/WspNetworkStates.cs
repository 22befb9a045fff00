/*
 * Network state codes with explicit values; no member has the value five, so casting five yields
 * an unnamed value.
 */
namespace WorkSpacesClient.Common.Protocol.Wsp
{
    public enum WspNetworkStates
    {
        NETWORK_STATE_NOT_CONNECTED = 0,
        NETWORK_STATE_CONNECTING = 1,
        NETWORK_STATE_CONNECTED = 2,
        NETWORK_STATE_CONNECTION_UNKNOWN = 3,
        NETWORK_STATE_CONTENT_LOST = 4,
        NETWORK_STATE_DISCONNECTED_NORMALLY = 6,
        NETWORK_STATE_CONTROL_DISCONNECTED_ERROR = 7,
        NETWORK_STATE_CONTENT_BLIP = 8,
    }
}
