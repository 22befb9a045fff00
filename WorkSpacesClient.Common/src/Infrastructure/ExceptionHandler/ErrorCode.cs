/*
 * Assigns each client error a stable integer and groups the codes into ranges by source. The
 * ranges cover client, registration, HTTP, PCoIP and DCV, pre-session, auth, get-resource and
 * allocate-resource errors, missing data, WSP and DNS, followed by platform-specific groups from
 * 12000 and CustomCode at 100000. Each group opens with an explicit initializer. Members without
 * one take the previous value plus one, so their numbers depend on their position.
 */
namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler
{
    /*
     *  1000 -> client side error
     *  2000 -> database/registration error
     *  3000 -> http client error
     *  4000 -> pcoip error
     *  5000 -> scb error
     *  6000 -> auth error
     *  7000 -> get resource error
     *  8000 -> allocate resource error
     *  9000 -> missing message
     *  10000 -> WSP error / non-RDP Direct Connect error
     *  100000 -> Custom
     */
    public enum ErrorCode
    {
        // Client errors 1000
        RegCodeFormatInvalid = 1000,
        /// <summary>
        /// These members are implicit: AuthInfoNotFound is 1001 and the values run up to
        /// AuthInfoInvalidResponse at 1007. Inserting a member inside this run would renumber every
        /// member after it.
        /// </summary>
        AuthInfoNotFound,
        AuthInfoServerError,
        AuthInfoUnknown,
        AuthInfoPlatformDenied,
        AuthInfoServiceUnavailable,
        AuthInfoRegCodeInvalid,
        AuthInfoInvalidResponse,

        // Database errors 2000
        NoRegistrationFound = 2000,
        NoAuthMethodsFound = 2001,

        // Http Client errors 3000
        HttpClient3xxNetworkError = 3000,
        HttpClient4xxNetworkError = 3001,
        HttpClient5xxNetworkError = 3002,
        HttpClientUnknownNetworkError = 3003,
        HttpClientJsonSerializationError = 3004,
        HttpClientSocketNetworkError = 3005,
        HttpClientTimeoutError = 3006,

        // Pcoip errors 4000
        PcoipSessionProvisionUnknownError = 4000,
        /// <summary>
        /// These members are implicit and run from 4001 (InvalidServerResponse) to 4009
        /// (PcoipSessionProvisionAuthFailed).
        /// </summary>
        PcoipSessionProvisionInvalidServerResponse,
        PcoipSessionProvisionNoTargets,
        PcoipSessionProvisionServerError,
        PcoipSessionProvisionUnableToConnect,
        PcoipSessionProvisionNotSuccessful,
        PcoipSessionProvisionWorkspaceUnreachable,
        PcoipSessionProvisionWorkspaceInoperable,
        PcoipSessionProvisionWorkspaceTargetsExhausted,
        PcoipSessionProvisionAuthFailed,

        /// <summary>
        /// The DCV codes share the 4000 range but restart at 4100, so 4010 through 4099 are
        /// unassigned between the two groups.
        /// </summary>
        DCVConnectGenericError = 4100,
        DCVConnectInternalServerError = 4101,
        DCVConnectServerUnreachable = 4102,
        DCVConnectAuthenticationFailed = 4103,
        DCVProtocolError = 4104,
        DCVSeamlessModeUnavailable = 4105,

        // SCB errors 5000
        NotAuthenticated = 5000,
        /// <summary>
        /// PresessionGenericError is 5001 and SmartcardAuthFailure is 5002, both counted up from
        /// NotAuthenticated.
        /// </summary>
        PresessionGenericError,
        SmartcardAuthFailure,

        // Auth errors 6000
        AuthServerFailure = 6000,
        AuthUserAuthFailure = 6001,
        AuthDeviceAuthFailure = 6002,
        AuthServiceUnavailable = 6003,
        AuthAccessDenied = 6004,
        AuthUnknown = 6005,
        AuthNoSessionToContinue = 6006,
        AuthNoDeviceCertificateFound = 6007,
        AuthDeviceCertificateChainCannotBeBuilt = 6008,
        AuthDeviceCannotSignNonceWithCert = 6009,
        AuthNoSigningCertificateFound = 6010,
        AuthTokenExpired = 6011,
        AuthUnauthorizedRequest = 6012,
        AuthWDPageTimeOut = 6013,
        WebBrowserFailure = 6014,
        AuthNullResponse = 6015,
        AuthEmptyResultCode = 6016,
        SSONotSupportedError = 6017,
        InvalidWarpDriveUrl = 6018,
        InvalidInput = 6019,
        AuthMissingCritialFieldInResponse = 6020,

        // Get resource errors 7000
        GetResourceServerFailure = 7000,
        GetResourceNoResourceFound = 7001,
        GetResourceTerminatedError = 7002,
        GetResourceUnavailableError = 7003,
        GetResourceUnhealthyError = 7004,
        GetResourceAdminMaintenanceError = 7005,
        GetResourceMaintenanceError = 7006,
        GetResourceImagingError = 7007,

        // Allocate resource errors 8000
        AllocateResourceServerFailure = 8000,
        AllocateResourceTimeOut = 8001,
        AllocateResourceHostVersionMismatched = 8002,
        AllocateResourceNoTargets = 8003,
        AllocateResourceUnknown = 8004,
        AllocateResourceInvalidState = 8005,
        AllocateResourceInvalidArgument = 8006,
        AllocateResourceOldClientVersion = 8007,
        AllocateResourceOldHostVersion = 8008,
        AllocateResourceFallbackLoginRequired = 8009,
        AllocateResourcePoolInsufficientCapacityFailure = 8010,
        AllocateResourcePoolSessionCleanupInprogressFailure = 8011,
        AllocateResourceNotFound = 8012, // backend will return same as no resource found

        // Resource action errors 8100
        PerformResourceActionServerFailure = 8100,

        // Missing data errors 9000
        MissingData = 9000,

        // WSP errors
        WspTimeout = 10000,
        WspUnsupported = 10001,
        WspUnknownMessageType = 10002,
        WspWrongMessageFormat = 10003,
        WspProvisionUnknownError = 10004,

        // DNS errors 11000
        DnsGenericError = 11000,
        /// <summary>
        /// These members are implicit: DnsNoDnsEntries is 11001, DnsNoTxtEntries is 11002 and
        /// AuthReuseRegionChanged is 11003. AuthReuseRegionChanged sits in the DNS range despite
        /// its auth name.
        /// </summary>
        DnsNoDnsEntries,
        DnsNoTxtEntries,
        AuthReuseRegionChanged,

        // Windows add-in errors
        AddInBrowserNotAvailable = 12000,

        // macOS webview errors
        WebView2NotInstalled = 12100,

        // Crossplatform webview errors
        WebView2InitializationFailed = 12101,

        // User-initiated cancellation
        WebView2InitializationCanceled = 12102,

        // Windows full-screen change blocked by the system
        CLIENT_PRECONDITIONS_NOT_MET = 12200,

        // Android device authentication and sign-in errors
        InvalidCertificateAliasSelected = 12300,
        /// <summary>
        /// These members are implicit and run from 12301 (InvalidPrivateKeyFromAlias) to 12304
        /// (SsoNavigationFromLoginPageWithWrongPresenter).
        /// </summary>
        InvalidPrivateKeyFromAlias,
        InvalidCertChainFromAlias,
        NonceSigningFailure,
        SsoNavigationFromLoginPageWithWrongPresenter,

        // macOS test framework plugin
        TEST_FRAMEWORK_PLUGIN_FAILURE = 12400,

        // Custom
        CustomCode = 100000
    }
}
