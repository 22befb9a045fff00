/*
 * Carries an ErrorCode alongside a standard exception and derives two texts from it. GetMessage
 * builds the developer-facing Exception.Message, and GetLocalized picks the user-facing
 * LocalizedMessage from LocalizedStrings. Public constructors take either an ErrorCode directly or
 * an int that GetErrorStatus converts first, and all of them funnel into the protected message
 * constructors before assigning ErrorCode. Constructors that skip an error code leave ErrorCode at
 * the enum's zero value. ErrorMessage always returns the enum name, which can differ from Message
 * for codes that GetMessage spells out.
 */
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

using System;

/// <summary>
/// Represents workspace client exceptions.
/// </summary>
public class WorkspacesClientException : Exception
{
    /// <summary>
    /// Gets the error code.
    /// </summary>
    public virtual ErrorCode ErrorCode { get; }

    /// <summary>
    /// Gets the error localized message.
    /// </summary>
    public virtual string LocalizedMessage => GetLocalized(ErrorCode);

    /// <summary>
    /// Gets the error message.
    /// </summary>
    public virtual string ErrorMessage => ErrorCode.ToString();

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkspacesClientException"/> class.
    /// </summary>
    protected WorkspacesClientException()
    {
        // default constructor.
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkspacesClientException"/> class.
    /// </summary>
    /// <param name="message">Exception message.</param>
    protected WorkspacesClientException(string message)
    : base(message)
    {
        // Custom message string constructor.
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkspacesClientException"/> class.
    /// </summary>
    /// <param name="message">Exception message.</param>
    /// <param name="inner">Inner exception.</param>
    protected WorkspacesClientException(string message, Exception inner)
        : base(message, inner)
    {
        // constructor to wrap inner exception in WorkspacesClientException.
    }

    /// <summary>
    /// Converting the number can throw ArgumentOutOfRangeException, so building this exception
    /// fails for an unknown code; numbers of 10000 or more collapse to CustomCode, and their
    /// original value is not kept.
    /// </summary>
    public WorkspacesClientException(Exception inner, int errorCodeNum)
        : this(inner, GetErrorStatus(errorCodeNum))
    {
        // constructor to wrap inner exception in WorkspacesClientException and add an error code.
    }

    /// <summary>
    /// ErrorCode has no setter, so it is assigned here in the constructor body, after the chained
    /// constructors have set Message and InnerException.
    /// </summary>
    public WorkspacesClientException(Exception inner, ErrorCode errorCode)
        : this(GetMessage(errorCode), inner)
    {
        ErrorCode = errorCode;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkspacesClientException"/> class.
    /// </summary>
    /// <param name="errorCode"></param>
    public WorkspacesClientException(ErrorCode errorCode)
        : this(GetMessage(errorCode))
    {
        // The message comes from GetMessage alone, with no inner exception attached.
        ErrorCode = errorCode;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkspacesClientException"/> class.
    /// </summary>
    /// <param name="errorCode"></param>
    /// <param name="message"></param>
    public WorkspacesClientException(ErrorCode errorCode, string message)
        : this(GetMessage(errorCode) + " : " + message)
    {
        // The detail is appended to the standard text; for example, RegCodeFormatInvalid with
        // "abc" gives the message "GetAuthInfo - CodeFormatInvalid : abc".
        ErrorCode = errorCode;
    }

    /// <summary>
    /// No inner exception is attached; the number goes through the same conversion as the wrapping
    /// overload and can throw the same way.
    /// </summary>
    public WorkspacesClientException(int statusNum)
        : this(GetErrorStatus(statusNum))
    {
    }

    /// <summary>
    /// Acts as the inverse of GetErrorStatus for declared codes below 10000; for CustomCode it
    /// yields CustomCode's own value, not the number that was mapped to it.
    /// </summary>
    public static int GetErrorNum(ErrorCode errorStatus)
    {
        return (int)errorStatus;
    }

    public static ErrorCode GetErrorStatus(int errorCodeNum)
    {
        // The range check comes first, so any number of 10000 or more, such as 10042, becomes
        // CustomCode even if the enum also declares that value.
        if (errorCodeNum >= 10000)
        {
            return ErrorCode.CustomCode;
        }

        // Below 10000, only values declared in ErrorCode pass; any undeclared number falls through
        // to the throw.
        if (Enum.IsDefined(typeof(ErrorCode), errorCodeNum))
        {
            // The cast keeps the numeric value, so GetErrorNum on the result returns the same
            // number.
            return (ErrorCode)errorCodeNum;
        }

        // Unknown codes are rejected rather than mapped to a default, so callers passing raw
        // numbers must be prepared for this exception.
        throw new ArgumentOutOfRangeException($"Input: {errorCodeNum} does not correspond to a ErrorCode");
    }

    /// <summary>
    /// Groups related codes onto one user-facing string; any code not listed falls back to
    /// PRESESSION_GENERIC_ERROR_MSG, so the explicit arms returning that same string give the same
    /// result as the fallback.
    /// </summary>
    private static string GetLocalized(ErrorCode code)
    {
        // HTTP status classes are split here: HttpClient3xxNetworkError and
        // HttpClient4xxNetworkError map to HTTP_CLIENT_NETWORK_ERROR, while
        // HttpClient5xxNetworkError is grouped with server failures under
        // PRESESSION_GENERIC_ERROR_MSG. Similarly, AuthTokenExpired and AuthEmptyResultCode both
        // show AUTHENTICATE_UNAUTHORIZED_ACCESS_MSG. LocalizedMessage calls this method on every
        // read, so nothing is cached.
        return code switch
        {
            // Provisioning Errors.
            ErrorCode.PcoipSessionProvisionUnableToConnect => LocalizedStrings.PROVISIONING_SESSION_UNABLE_TO_CONNECT,
            ErrorCode.PcoipSessionProvisionNotSuccessful => LocalizedStrings.PROVISIONING_SESSION_WORKSPACE_UNKNOWN,
            ErrorCode.PcoipSessionProvisionWorkspaceUnreachable or ErrorCode.PcoipSessionProvisionWorkspaceInoperable => LocalizedStrings
                .PROVISIONING_SESSION_WORKSPACE_UNREACHABLE,
            // generic for general legacy session fail cases.
            ErrorCode.PcoipSessionProvisionInvalidServerResponse or ErrorCode.PcoipSessionProvisionServerError => LocalizedStrings
                .PRESESSION_GENERIC_ERROR_MSG,
            ErrorCode.PcoipSessionProvisionUnknownError or ErrorCode.PcoipSessionProvisionNoTargets or ErrorCode.MissingData => LocalizedStrings
                .PRESESSION_GENERIC_ERROR_MSG,
            ErrorCode.HttpClient3xxNetworkError or ErrorCode.HttpClient4xxNetworkError or ErrorCode.HttpClientUnknownNetworkError
                or ErrorCode.HttpClientJsonSerializationError
                or ErrorCode.HttpClientSocketNetworkError
                or ErrorCode.HttpClientTimeoutError => LocalizedStrings.HTTP_CLIENT_NETWORK_ERROR,
            // Register entry input Errors.
            ErrorCode.RegCodeFormatInvalid => LocalizedStrings.REGISTRATION_CODE_FORMAT_INCORRECT,
            ErrorCode.AuthInfoPlatformDenied => LocalizedStrings.GET_AUTH_INFO_PLATFORM_DENIED_MSG,
            ErrorCode.AuthInfoNotFound
                or ErrorCode.AuthInfoUnknown
                or ErrorCode.AuthInfoRegCodeInvalid
                or ErrorCode.NoRegistrationFound
                or ErrorCode.NoAuthMethodsFound
                => LocalizedStrings.REGISTER_DIRECTORY_NOT_FOUND,
            // Authenticate Errors.
            ErrorCode.AuthUserAuthFailure => LocalizedStrings.AUTHENTICATE_TOKEN_INVALID_ERROR_MSG,
            ErrorCode.AuthUnauthorizedRequest => LocalizedStrings.AUTHENTICATE_UNAUTHORIZED_REQUEST_ERROR_MSG,
            ErrorCode.NotAuthenticated
                or ErrorCode.AuthDeviceAuthFailure
                or ErrorCode.AuthAccessDenied
                or ErrorCode.AuthUnknown
                or ErrorCode.AuthNoSessionToContinue
                or ErrorCode.AuthNoDeviceCertificateFound
                or ErrorCode.AuthDeviceCertificateChainCannotBeBuilt
                or ErrorCode.AuthDeviceCannotSignNonceWithCert
                or ErrorCode.AuthNoSigningCertificateFound
                or ErrorCode.AuthTokenExpired
                or ErrorCode.AuthEmptyResultCode
                => LocalizedStrings.AUTHENTICATE_UNAUTHORIZED_ACCESS_MSG,
            ErrorCode.AuthWDPageTimeOut => LocalizedStrings.LOADING_WD_PAGE_FAIL_MSG,
            ErrorCode.SSONotSupportedError => LocalizedStrings.SSO_NOT_SUPPORTED_MSG,
            // Allocation Errors.
            ErrorCode.GetResourceNoResourceFound => LocalizedStrings.TEXT_PRE_SESSION_UNAVAILABLE_ERROR,
            ErrorCode.GetResourceTerminatedError => LocalizedStrings.TEXT_PRE_SESSION_TERMINATED_ERROR,
            ErrorCode.GetResourceUnavailableError => LocalizedStrings.TEXT_PRE_SESSION_UNAVAILABLE_ERROR,
            ErrorCode.GetResourceUnhealthyError => LocalizedStrings.TEXT_PRE_SESSION_UNHEALTHY_ERROR,
            ErrorCode.GetResourceAdminMaintenanceError => LocalizedStrings.TEXT_PRE_SESSION_MAINTENANCE_ERROR,
            ErrorCode.GetResourceMaintenanceError => LocalizedStrings.TEXT_PRE_SESSION_MAINTENANCE_ERROR,
            ErrorCode.PresessionGenericError or ErrorCode.GetResourceImagingError => LocalizedStrings.TEXT_PRE_SESSION_GENERIC_ERROR,
            ErrorCode.AllocateResourceHostVersionMismatched => LocalizedStrings.HOST_VERSION_MISMATCHED_ERROR,
            ErrorCode.AllocateResourceOldClientVersion => LocalizedStrings.OLD_CLIENT_VERSION_ERROR,
            ErrorCode.AllocateResourceOldHostVersion => LocalizedStrings.OLD_HOST_VERSION_ERROR,
            // Handling intermittent http calls failures and allocation retries fail scenarios.
            ErrorCode.AuthInfoServerError or ErrorCode.AuthInfoInvalidResponse => LocalizedStrings.REGISTER_GENERIC_ERROR,
            ErrorCode.AuthInfoServiceUnavailable or ErrorCode.HttpClient5xxNetworkError or
                ErrorCode.AuthServerFailure or ErrorCode.AuthServiceUnavailable or
                ErrorCode.AuthNullResponse or ErrorCode.GetResourceServerFailure or
                ErrorCode.AllocateResourceServerFailure or ErrorCode.AllocateResourceTimeOut or
                ErrorCode.AllocateResourceInvalidState or ErrorCode.AllocateResourceNotFound
                => LocalizedStrings.PRESESSION_GENERIC_ERROR_MSG,
            // Pool Allocation Errors.
            ErrorCode.AllocateResourcePoolInsufficientCapacityFailure => LocalizedStrings.POOL_INSUFFICIENT_CAPACITY_FAILURE_ERROR,
            ErrorCode.AllocateResourcePoolSessionCleanupInprogressFailure => LocalizedStrings.SESSION_CLEANUP_INPROGRESS_FAILURE_ERROR,
            // WSP unsupported device.
            ErrorCode.WspUnsupported => LocalizedStrings.TEXT_PRE_SESSION_WSP_UNSUPPORTED,
            // DNS error handling
            ErrorCode.DnsGenericError => LocalizedStrings.DR_DNS_EXTERNAL_ERROR,
            ErrorCode.DnsNoDnsEntries or ErrorCode.DnsNoTxtEntries => LocalizedStrings.DR_DNS_BAD_ENTRY,
            // Smartcard specific error handling
            ErrorCode.SmartcardAuthFailure => LocalizedStrings.TEXT_PRE_SESSION_WS_SC_AUTH_FAILURE,
            ErrorCode.AddInBrowserNotAvailable => LocalizedStrings.ADDIN_SUPPORTED_BROWSER_NOT_AVAILABLE,
            ErrorCode.WebView2NotInstalled => LocalizedStrings.WEBVIEW2_NOT_INSTALLED,
            _ => LocalizedStrings.PRESESSION_GENERIC_ERROR_MSG
        };
    }


    /// <summary>
    /// Produces the developer-facing text used as Exception.Message, naming the failing call and
    /// the reason; unlisted codes use the enum name, so WspUnsupported gives "WspUnsupported".
    /// </summary>
    private static string GetMessage(ErrorCode code)
    {
        // The prefix tells which request produced the error; for example, AuthServerFailure gives
        // "AuthCall - AuthServerFailure", while MissingData has no prefix.
        return code switch
        {
            ErrorCode.RegCodeFormatInvalid => "GetAuthInfo - CodeFormatInvalid",
            ErrorCode.AuthInfoNotFound => "GetAuthInfo - Auth info not found",
            ErrorCode.AuthInfoPlatformDenied => "GetAuthInfo - Platform Denied",
            ErrorCode.AuthInfoServerError => "GetAuthInfo - Server Error",
            ErrorCode.AuthInfoServiceUnavailable => "GetAuthInfo - ServiceUnavailable",
            ErrorCode.AuthInfoUnknown => "GetAuthInfo - Unknown",
            ErrorCode.NoAuthMethodsFound => "BeginPresession - No AuthMethods Found",
            ErrorCode.NoRegistrationFound => "BeginPresession - No Registration Found",
            ErrorCode.AuthServerFailure => "AuthCall - AuthServerFailure",
            ErrorCode.AuthUserAuthFailure => "AuthCall - AuthUserAuthFailure",
            ErrorCode.AuthDeviceAuthFailure => "AuthCall - AuthDeviceAuthFailure",
            ErrorCode.AuthServiceUnavailable => "AuthCall - AuthServiceUnavailable",
            ErrorCode.AuthAccessDenied => "AuthCall - AuthAccessDenied",
            ErrorCode.AuthUnknown => "AuthCall - AuthUnknown",
            ErrorCode.AuthNoSessionToContinue => "AuthCall - AuthNoSessionToContinue",
            ErrorCode.GetResourceServerFailure => "GetResources call - ServerFailure",
            ErrorCode.AllocateResourceServerFailure => "AllocateResourceCall - ServerFailure",
            ErrorCode.AllocateResourceTimeOut => "AllocateResourceCall - Timeout",
            ErrorCode.HttpClient3xxNetworkError => "HttpClient - 3xx Network error",
            ErrorCode.HttpClient4xxNetworkError => "HttpClient - 4xx Network error",
            ErrorCode.HttpClient5xxNetworkError => "HttpClient - 5xx Network error",
            ErrorCode.HttpClientUnknownNetworkError => "HttpClient - Unknown Network error",
            ErrorCode.HttpClientJsonSerializationError => "HttpClient - Json error",
            ErrorCode.HttpClientTimeoutError => "HttpClient - Timeout error",
            ErrorCode.HttpClientSocketNetworkError => "HttpClient - Socket network error",
            ErrorCode.MissingData => "MissingData",
            _ => code.ToString()
        };
    }
}
