namespace WorkSpacesClient.Common.Protocol
{
    public enum DisconnectReason
    {
        /// <summary>
        /// Zero, so a default-initialized value reads as not disconnected.
        /// </summary>
        None = 0,   // The user has not been disconnected from the WorkSpace

        /// <summary>
        /// The WorkSpace was disconnected at the user's request.
        /// </summary>
        UserInitiated,

        /// <summary>
        /// The WorkSpace was disconnected because of an issue with the WorkSpace or the user's network connection.
        /// </summary>
        ProtocolInitiated,

        /// <summary>
        /// The WorkSpace cannot be accessed due to a temporary failure with authentication. Please try to connect again.
        /// </summary>
        WsAuthFailure,

        /// <summary>
        /// A protocol error occurred while attempting to connect to the WorkSpace.
        /// </summary>
        ProtocolError,

        /// <summary>
        /// The WorkSpace is being rebooted.
        /// </summary>
        Reboot,

        /// <summary>
        /// The WorkSpace is in the process of being rebuilt.
        /// </summary>
        Rebuild,

        /// <summary>
        /// The WorkSpace has been terminated due to a scheduled usage period or because a pre-installed WorkSpace reached the maximum time limit for being unused.
        /// </summary>
        Terminate,

        /// <summary>
        /// The WorkSpace compute resource type is being changed.
        /// </summary>
        ChangeComputeType,

        /// <summary>
        /// WorkSpace disconnected due to heart beat failure.
        /// </summary>
        HeartbeatFailure,

        /// <summary>
        /// WorkSpace disconnected due to OS Authentication Failure. 
        /// </summary>
        WSPOSAuthFail,

        /// <summary>
        ///  WorkSpace disconnected due to Session Steal.
        /// </summary>
        WSPSessionSteal,

        /// <summary>
        /// WorkSpace disconnected due to Network Disconnect.
        /// </summary>
        WSPNetworkDisconnect,

        /// <summary>
        /// WorkSpace disconnected due to Server Close.
        /// </summary>
        WSPServerClose,

        /// <summary>
        /// Cryptography Failure. 
        /// </summary>
        WSPOSCryptoError,

        /// <summary>
        /// An unknown WSP error occurred while disconnecting WorkSpace.
        /// </summary>
        WSPOSSessionError,

        /// <summary>
        /// Process Failure.
        /// </summary>
        WSPOSProcessError,

        /// <summary>
        /// Incorrect Version. 
        /// </summary>
        WSPHostVersionMismatch,

        /// <summary>
        /// Failure to Reconnect.  
        /// </summary>
        WSPInvalidReconnect,

        /// <summary>
        /// Screen is locked.
        /// </summary>
        WSPScreenLock,

        /// <summary>
        /// Fallback reason for any host state code that toDisconnectReason does not map explicitly.
        /// </summary>
        WSPDisconnectGeneric,

        /// <summary>
        /// Something that on client side doesn't need to worry about, e.g WorkSpace is locked, suspended, or stopped
        /// </summary>
        WSPNoActionGeneric,

        /// <summary>
        /// ProtocolState.Disconnecting is due to error: WSPDisconnectUnsupportedCredential
        /// </summary>
        WSPUnsupportedCredential,

        /// <summary>
        /// Topology mismatch
        /// </summary>
        WSPTopologyMismatch,

        /// <summary>
        /// Workspace disconnected during streaming due to idle timeout
        /// </summary>
        WSPIdleTimeout,

        /// <summary>
        /// No displays found on Windows machine
        /// </summary>
        WSPNoDisplaysFound,

        /// <summary>
        /// Workspace disconnected during streaming due to internal failure
        /// </summary>
        PCoIPInternalFailure,

        /// <summary>
        /// Workspace disconnected during streaming due to the generic Host and Broker reasons
        /// </summary>
        PCoIPHostBrokerGeneric,

        /// <summary>
        /// Workspace disconnected during streaming due to an admin using web client to remove client from workspace
        /// </summary>
        PCoIPHostBrokerAdminManual,

        /// <summary>
        /// Connection expired
        /// </summary>
        PCoIPHostBrokerExpiryTimeOut,

        /// <summary>
        /// Workspace disconnected during streaming due to a new client connecting and stealing the session
        /// </summary>
        PCoIPHostBrokerReconnect,

        /// <summary>
        /// Workspace disconnected during streaming due to the Driver Version mismatch
        /// </summary>
        PCoIPHostIncompatibleDriverVersion,

        /// <summary>
        /// Workspace disconnected during streaming due to the video driver incompatibility.
        /// </summary>
        PCoIPDeviceIncompatibleVideoDriverVersion,

        /// <summary>
        /// Workspace disconnected during streaming due to internal client Pcoip lost
        /// </summary>
        PCoIPDeviceInternalPCoIPLost,

        /// <summary>
        /// Workspace disconnected during streaming due to internal client SSG keep alive failure
        /// </summary>
        PCoIPDeviceSSGKeepAliveFailure,

        /// <summary>
        /// Workspace disconnected during streaming due to internal client media OpenTimeOut
        /// </summary>
        PCoIPDeviceMediaOpenTimeOut,

        /// <summary>
        /// Workspace disconnected during streaming due to internal client PCoIP OpenTimeOut
        /// </summary>
        PCoIPDevicePCoIPOpenTimeOut,

        /// <summary>
        /// Workspace disconnected during streaming due to internal client encryption mismatched
        /// </summary>
        PCoIPDeviceEncrytionMismatched,

        /// <summary>
        /// Workspace disconnected during streaming due to internal client SSG AES disalbed
        /// </summary>
        PCoIPDeviceSSGCloseAESDisabled,

        /// <summary>
        /// Workspace disconnected during streaming due to admin manually disconnection using web client
        /// </summary>
        PCoIPDeivceWebManualAdminDisconnect,    // Deivce typo is intentional

        /// <summary>
        /// Failed to get concrete reason from host
        /// </summary>
        PCoIPDisconnectUnknown,

        /// <summary>
        /// Disconnect reasons the Android PCoIP client reports.
        /// </summary>
        SERVER_ERROR,
        SERVER_REBOOTING,
        SERVER_INIT_SESSION_ERROR,
        SERVER_NOT_LICENSED,
        SERVER_NO_AVAILABLE_SESSIONS,
        AUTHENTICATION_ACTIVE_DIRECTORY_ERROR,
        NETWORK_EXCEEDED_BW_SUSTAINED,
        NETWORK_EXCEEDED_BW_INITIAL,
        NETWORK_EXCEEDED_BW_BURST,
        NETWORK_EXCEEDED_PACKET_RATE,
        NETWORK_SERVER_DNS,
        NETWORK_UNREACHABLE,
        NETWORK_ERROR,
        CLIENT_HOST_NETWORK_DISCONNECT,
        UNSPECIFIED_DISCONNECT_REASON
    }
}
