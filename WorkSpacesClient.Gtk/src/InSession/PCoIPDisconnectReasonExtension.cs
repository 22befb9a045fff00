/*
 * Translates the disconnect causes reported by the PCoIP layer into the client's own
 * DisconnectReason values, as an extension method so callers can write cause.ToDisconnectReason().
 * The mapping is a pure lookup with no state and no side effects.
 */
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Gtk.InSession;

/// <summary>
/// A static class is required to hold C# extension methods.
/// </summary>
public static class PCoIPDisconnectReasonExtension
{
    /// <summary>
    /// Maps a PCoIP disconnect cause to the client's DisconnectReason. Each listed cause has its
    /// own reason, and every other value, including new enum members, becomes
    /// PcoipCacheCodeUnspecifiedError.
    /// </summary>
    public static DisconnectReason ToDisconnectReason(this ePCOIP_DISCONNECT_CAUSE cause)
    {
        // Arms are matched by exact enum value. For example, CLIENT_CONSOLE_USER_REBOOT yields
        // PcoipClientConsoleUserReboot. SERVER_CONSOLE_UNSPECIFIED_ERROR keeps its own server
        // reason rather than falling to the default. A cause with no arm, such as an integer cast
        // to the enum, reaches the discard arm, so unmatched input never throws.
        return cause switch
        {
            ePCOIP_DISCONNECT_CAUSE.CLIENT_CONSOLE_SERVER_LOST_CONNECTION => DisconnectReason
                .PcoipClientConsoleServerLostConnection,
            ePCOIP_DISCONNECT_CAUSE.CLIENT_CONSOLE_CONNECTION_TIMEOUT => DisconnectReason
                .PcoipClientConsoleServerConnectionTimeout,
            ePCOIP_DISCONNECT_CAUSE.CLIENT_CONSOLE_CLIENT_TIME_OUT => DisconnectReason
                .PcoipClientConsoleClientTimeout,
            ePCOIP_DISCONNECT_CAUSE.CLIENT_CONSOLE_USER_DISCONNECT => DisconnectReason
                .PcoipClientConsoleUserDisconnect,
            ePCOIP_DISCONNECT_CAUSE.CLIENT_CONSOLE_USER_REBOOT => DisconnectReason
                .PcoipClientConsoleUserReboot,
            ePCOIP_DISCONNECT_CAUSE.CLIENT_CONSOLE_PROXY_UDP_CONNECTION_FAILED => DisconnectReason
                .PcoipClientConsoleProxyUdpConnectionFailed,
            ePCOIP_DISCONNECT_CAUSE.SERVER_CONSOLE_ADMIN_RESET => DisconnectReason
                .PcoipServerConsoleAdminReset,
            ePCOIP_DISCONNECT_CAUSE.SERVER_CONSOLE_CLIENT_LOST_CONNECTION => DisconnectReason
                .PcoipServerConsoleClientLostConnection,
            ePCOIP_DISCONNECT_CAUSE.SERVER_CONSOLE_CONNECTION_TIMEOUT => DisconnectReason
                .PcoipServerConsoleConnectionTimeout,
            ePCOIP_DISCONNECT_CAUSE.SERVER_CONSOLE_UNSPECIFIED_ERROR => DisconnectReason
                .PcoipServerConsoleUnspecifiedError,
            ePCOIP_DISCONNECT_CAUSE.SERVER_CONSOLE_USER_DISCONNECT => DisconnectReason
                .PcoipServerConsoleUserDisconnect,
            ePCOIP_DISCONNECT_CAUSE.SERVER_CONSOLE_SESSION_STATE_LIMIT_EXCEEDED => DisconnectReason
                .PcoipServerConsoleSessionStateLimitExceeded,
            ePCOIP_DISCONNECT_CAUSE.SERVER_CONSOLE_USER_SWITCHED_BACK_TO_CONSOLE => DisconnectReason
                .PcoipServerConsoleUserSwitchedBackToConsole,
            ePCOIP_DISCONNECT_CAUSE.CACHE_CODE_NETWOK_TIMEOUT => DisconnectReason
                .PcoipCacheCodeNetworkTimeout,
            _ => DisconnectReason
                .PcoipCacheCodeUnspecifiedError
        };
    }
}
