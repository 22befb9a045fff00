/*
 * Holds one fixed array of error codes grouped as self-service known errors: the HTTP 3xx, 4xx,
 * socket, timeout and unknown network errors, plus a server-side resource-action failure.
 */
namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler
{
    public static class ErrorCodes
    {
        public static ErrorCode[] SelfServiceKnownErrors = { 
            ErrorCode.HttpClient3xxNetworkError, 
            ErrorCode.HttpClient4xxNetworkError, 
            ErrorCode.HttpClientSocketNetworkError, 
            ErrorCode.HttpClientTimeoutError, 
            ErrorCode.HttpClientUnknownNetworkError, 
            ErrorCode.PerformResourceActionServerFailure 
        };
    }
}
