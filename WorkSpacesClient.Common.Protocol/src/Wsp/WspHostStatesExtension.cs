/*
 * Converts a WSP host state code into a DisconnectReason through an extension method, so callers
 * write state.toDisconnectReason(). Eleven codes have a dedicated reason; every other value,
 * including ready, error and the negative codes, yields WSPDisconnectGeneric.
 */
namespace WorkSpacesClient.Common.Protocol.Wsp
{
    public static class WspHostStatesExtension
    {
        public static DisconnectReason toDisconnectReason(this WspHostStates state)
        {
            switch (state)
            {
                case WspHostStates.HOST_STATE_CODE_OS_AUTH_FAILURE:
                    return DisconnectReason.WSPOSAuthFail;
                case WspHostStates.HOST_STATE_CODE_SESSION_STEAL:
                    return DisconnectReason.WSPSessionSteal;
                // Log off maps to the no-action reason rather than a WSP-specific one, grouping it
                // with cases the client need not act on.
                case WspHostStates.HOST_STATE_CODE_LOG_OFF:
                    return DisconnectReason.WSPNoActionGeneric;
                case WspHostStates.HOST_STATE_CODE_NETWORK_DISCONNECT:
                    return DisconnectReason.WSPNetworkDisconnect;
                case WspHostStates.HOST_STATE_CODE_OS_CRYPTO_ERROR:
                    return DisconnectReason.WSPOSCryptoError;
                case WspHostStates.HOST_STATE_CODE_OS_PROCESS_ERROR:
                    return DisconnectReason.WSPOSProcessError;
                case WspHostStates.HOST_STATE_CODE_OS_SESSION_ERROR:
                    return DisconnectReason.WSPOSSessionError;
                case WspHostStates.HOST_STATE_CODE_SERVER_CLOSE:
                    return DisconnectReason.WSPServerClose;
                case WspHostStates.HOST_STATE_CODE_VERSION_MISMATCH:
                    return DisconnectReason.WSPHostVersionMismatch;
                case WspHostStates.HOST_STATE_CODE_INVALID_RECONNECT:
                    return DisconnectReason.WSPInvalidReconnect;
                case WspHostStates.HOST_STATE_CODE_SCREEN_LOCK:
                    return DisconnectReason.WSPScreenLock;
                // Catches READY, ERROR, INITIAL, DISCONNECTION_TIMEOUT, codes thirteen to fifteen
                // and any integer cast to the enum without a name, e.g. (WspHostStates)99.
                default:
                    return DisconnectReason.WSPDisconnectGeneric;
            }
        }
    }
}
