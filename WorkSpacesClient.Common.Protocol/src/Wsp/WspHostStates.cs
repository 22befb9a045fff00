/*
 * Host state codes with fixed values: two negatives, zero for ready, and positive codes one to
 * fifteen, which toDisconnectReason turns into disconnect reasons.
 */
namespace WorkSpacesClient.Common.Protocol.Wsp
{
    public enum WspHostStates
    {
        DISCONNECTION_TIMEOUT = -2,
        HOST_STATE_CODE_INITIAL = -1,
        HOST_STATE_CODE_READY = 0,
        HOST_STATE_CODE_ERROR = 1,

        /// <summary>
        /// Codes two through twelve each have a case in toDisconnectReason; thirteen to fifteen
        /// fall to its default.
        /// </summary>
        HOST_STATE_CODE_OS_AUTH_FAILURE = 2,
        HOST_STATE_CODE_LOG_OFF = 3,
        HOST_STATE_CODE_SESSION_STEAL = 4,
        HOST_STATE_CODE_NETWORK_DISCONNECT = 5,
        HOST_STATE_CODE_SERVER_CLOSE = 6,
        HOST_STATE_CODE_OS_CRYPTO_ERROR = 7,
        HOST_STATE_CODE_OS_SESSION_ERROR = 8,
        HOST_STATE_CODE_OS_PROCESS_ERROR = 9,
        HOST_STATE_CODE_VERSION_MISMATCH = 10,
        HOST_STATE_CODE_INVALID_RECONNECT = 11,
        HOST_STATE_CODE_SCREEN_LOCK = 12,
        HOST_STATE_CODE_AUTH_BLOB_EXPIRED = 13,
        HOST_STATE_CODE_CONTROL_RECEIVE_ERROR = 14,
        HOST_STATE_CODE_HOST_UNREACHABLE_ERROR = 15
    }
}
