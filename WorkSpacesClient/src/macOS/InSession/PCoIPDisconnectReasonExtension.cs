/*
 * Converts the native PCoIP disconnect cause into the client's DisconnectReason, so callers get
 * the client's enum instead of the native value.
 */
using WorkSpacesClient.Common.Protocol;

#nullable disable
namespace WorkSpacesClient.macOS.InSession
{
    /// <summary>
    /// Maps native PCoIP disconnect causes to the client's DisconnectReason values.
    /// </summary>
    public static class PCoIPDisconnectReasonExtension
    {
        /// <summary>
        /// Each known cause maps one-to-one; any cause not listed, including values added to the
        /// native enum later, becomes PCoIP_Unknown.
        /// </summary>
        public static DisconnectReason ToDisconnectReason(this ePCOIP_DISCONNECT_CAUSE cause)
        {
            switch (cause)
            {
                // Each case returns the DisconnectReason whose name matches the native cause:
                // client-side causes first, then host unavailable, then server-side causes and the
                // protocol error.
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_CLIENT_REQUEST:
                    return DisconnectReason.PCoIP_ClientRequest;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_CLIENT_TIMEOUT:
                    return DisconnectReason.PCoIP_ClientTimeout;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_CLIENT_SESSION_CLOSED:
                    return DisconnectReason.PCoIP_ClientSessionClosed;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_CLIENT_NETWORK_ERROR:
                    return DisconnectReason.PCoIP_ClientNetworkError;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_CLIENT_AUTH_FAILED:
                    return DisconnectReason.PCoIP_ClientAuthFailed;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_HOST_UNAVAILABLE:
                    return DisconnectReason.PCoIP_HostUnavailable;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_SERVER_ADMIN_DISCONNECT:
                    return DisconnectReason.PCoIP_ServerAdminDisconnect;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_SERVER_TIMEOUT:
                    return DisconnectReason.PCoIP_ServerTimeout;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_SERVER_SHUTDOWN:
                    return DisconnectReason.PCoIP_ServerShutdown;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_SERVER_USER_LOGOFF:
                    return DisconnectReason.PCoIP_ServerUserLogoff;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_SERVER_SESSION_REPLACED:
                    return DisconnectReason.PCoIP_ServerSessionReplaced;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_SERVER_ERROR:
                    return DisconnectReason.PCoIP_ServerError;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_SERVER_LICENSE_ERROR:
                    return DisconnectReason.PCoIP_ServerLicenseError;
                case ePCOIP_DISCONNECT_CAUSE.ePCOIP_DISCONNECT_CAUSE_PROTOCOL_ERROR:
                    return DisconnectReason.PCoIP_ProtocolError;
                // No case throws, so every input gets a DisconnectReason, including an integer
                // cast to the enum that has no named member.
                default:
                    return DisconnectReason.PCoIP_Unknown;
            }
        }
    }
}
