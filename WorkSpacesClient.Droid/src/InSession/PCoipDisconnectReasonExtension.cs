/*
 * Turns a protocol-level disconnect cause into an app-level disconnect reason through an extension
 * method on the cause enum. Each listed cause returns its own distinct reason, grouped as
 * server-side, authentication or network causes. A cause the switch does not list gets the
 * fallback reason.
 */
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Droid.InSession
{
    /// <summary>
    /// Maps protocol disconnect causes to the app's disconnect reasons shown to the user.
    /// </summary>
    static public class PCoIPDisconnectReasonExtension
    {
        /// <summary>
        /// Being an extension method, it is called as cause.ToDisconnectReason(). Each case returns
        /// directly, so there is no fall-through and no shared state.
        /// </summary>
        static public DisconnectReason ToDisconnectReason(this ePCOIP_DISCONNECT_CAUSE cause)
        {
            switch (cause)
            {
                // A remote-side disconnect is reported as a generic server error, not as a more
                // specific server reason.
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_REMOTE:
                    return DisconnectReason.SERVER_ERROR;
                // A shutdown of the agent host is reported as the server rebooting.
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_AGENT_HOST_SHUTDOWN:
                    return DisconnectReason.SERVER_REBOOTING;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_AGENT_INIT_SESSION_ERROR:
                    return DisconnectReason.SERVER_INIT_SESSION_ERROR;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_AGENT_NOT_LICENSED:
                    return DisconnectReason.SERVER_NOT_LICENSED;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_AGENT_NO_SESSIONS_AVAILABLE:
                    return DisconnectReason.SERVER_NO_AVAILABLE_SESSIONS;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_ACTIVE_DIRECTORY_AUTHENTICATION_ERROR:
                    return DisconnectReason.AUTHENTICATION_ACTIVE_DIRECTORY_ERROR;
                // The sustained, initial and burst bandwidth causes each keep their own reason, so
                // which limit was exceeded is not lost.
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_BANDWIDTH_SUSTAINED:
                    return DisconnectReason.NETWORK_EXCEEDED_BW_SUSTAINED;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_BANDWIDTH_INITIAL:
                    return DisconnectReason.NETWORK_EXCEEDED_BW_INITIAL;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_BURST_BANDWIDTH:
                    return DisconnectReason.NETWORK_EXCEEDED_BW_BURST;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_PACKET_RATE:
                    return DisconnectReason.NETWORK_EXCEEDED_PACKET_RATE;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_NETWORK_DNS:
                    return DisconnectReason.NETWORK_SERVER_DNS;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_NETWORK_UNREACHABLE:
                    return DisconnectReason.NETWORK_UNREACHABLE;
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_NETWORK_ERROR:
                    return DisconnectReason.NETWORK_ERROR;
                // A network drop on the client host gets its own reason, separate from the generic
                // network error above.
                case ePCOIP_DISCONNECT_CAUSE.kPCOIP_DISCONNECT_CAUSE_CLIENT_HOST_NETWORK_DISCONNECT:
                    return DisconnectReason.CLIENT_HOST_NETWORK_DISCONNECT;
                // Any cause not listed, including ones added later, falls back to the unspecified
                // reason.
                default:
                    return DisconnectReason.UNSPECIFIED_DISCONNECT_REASON;
            }
        }
    }
}
