using WorkSpacesClient.Common.Protocol.Wsp;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    /// <summary>
    /// Host status codes that the host-state callback reports and the session state machine acts on
    /// when the host ends the session: an auth blob the host no longer accepts, and the three ends
    /// (session fault, idle timeout, maximum session time) that a reconnect token can recover from.
    /// </summary>
    public enum _HOST_STATUS_CODE
    {
        HOST_STATUS_INVALIDAUTH = WspHostStates.HOST_STATE_CODE_AUTH_BLOB_EXPIRED,
        HOST_STATUS_STN_FAULT = 16,
        HOST_STATUS_IDLE = 17,
        HOST_STATUS_RUNNINGTIMEOUT = 18
    }
}
