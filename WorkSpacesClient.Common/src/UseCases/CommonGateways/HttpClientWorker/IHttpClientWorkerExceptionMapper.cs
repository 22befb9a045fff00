/*
 * Turns failures from HTTP work into WorkspacesClientException values, with one method for each
 * caught kind: JSON, cancellation and request errors. Each method takes the request Uri.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    public interface IHttpClientWorkerExceptionMapper
    {
        WorkSpacesClient.Common.Infrastructure.ExceptionHandler.WorkspacesClientException MapJsonException(Uri uri, string method, JsonException e);
        WorkSpacesClient.Common.Infrastructure.ExceptionHandler.WorkspacesClientException MapOperationCanceledException(Uri uri, OperationCanceledException e);
        /// <summary>
        /// webResponse is nullable, so an implementation must cope with having only the exception
        /// and the Uri.
        /// </summary>
        WorkSpacesClient.Common.Infrastructure.ExceptionHandler.WorkspacesClientException MapHttpRequestException(Uri uri, HttpResponseMessage? webResponse, HttpRequestException e);
    }
}
