using System;
using System.Net.Http;
using System.Net.Sockets;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    /// <summary>
    /// Maps HTTP, socket, timeout and JSON failures to client exceptions, so that callers and the
    /// endpoint fallback see one exception type with an error code per kind of failure.
    /// </summary>
    public class HttpClientWorkerExceptionMapper : IHttpClientWorkerExceptionMapper
    {
        public WorkspacesClientException MapJsonException(Uri uri, string method, JsonException e)
        {
            Log.Error($"{method} to {uri} returned a body that could not be parsed: {e.Message}");
            return new WorkspacesClientException(e, ErrorCode.HttpClientJsonSerializationError);
        }

        public WorkspacesClientException MapOperationCanceledException(Uri uri, OperationCanceledException e)
        {
            Log.Warning($"Request to {uri} timed out");
            return new WorkspacesClientNetworkException(e, ErrorCode.HttpClientTimeoutError, new HttpErrorCode(408));
        }

        public WorkspacesClientException MapHttpRequestException(Uri uri, HttpResponseMessage? webResponse, HttpRequestException e)
        {
            int? statusCode = webResponse != null ? (int)webResponse.StatusCode : (int?)e.StatusCode;
            if (statusCode.HasValue)
            {
                var errorCode = statusCode.Value switch
                {
                    >= 500 => ErrorCode.HttpClient5xxNetworkError,
                    >= 400 => ErrorCode.HttpClient4xxNetworkError,
                    >= 300 => ErrorCode.HttpClient3xxNetworkError,
                    _ => ErrorCode.HttpClientUnknownNetworkError
                };
                Log.Warning($"Request to {uri} failed with HTTP status {statusCode.Value}");
                return new WorkspacesClientNetworkException(e, errorCode, new HttpErrorCode(statusCode.Value));
            }

            if (e.InnerException is SocketException socketException)
            {
                Log.Warning($"Request to {uri} failed with socket error {socketException.SocketErrorCode}");
                return new WorkspacesClientNetworkException(e, ErrorCode.HttpClientSocketNetworkError, new SocketErrorCode((int)socketException.SocketErrorCode));
            }

            Log.Warning($"Request to {uri} failed: {e.Message}");
            return new WorkspacesClientNetworkException(e, ErrorCode.HttpClientUnknownNetworkError, new HttpErrorCode(0));
        }
    }
}
