using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    /// <summary>
    /// Wraps one HttpClient configured for a proxy setting. It owns that client, so disposing the
    /// adapter releases it; callers must not keep using HttpClient after Dispose.
    /// </summary>
    public interface IHttpClientAdapter : IDisposable
    {
        /// <summary>
        /// Gets or sets the amount of time to wait until a request times out. Not set in test mode.
        /// </summary>
        TimeSpan Timeout { get; set; }
        /// <summary>
        /// Direct access to the HttpClient. Needed for Downloading. Not mocked or available in testing.
        /// </summary>
        HttpClient HttpClient { get; }
        /// <summary>
        /// Direct Send API Call. Rely on given parameters completely.
        /// </summary>
        /// <param name="method"> The HTTP method to use when sending the URI</param>
        /// <param name="uri">URL to set the GET request to</param>
        /// <param name="cancellationToken">The CancellationToken. Forwarded from the highest calling method.</param>
        /// <returns>A System.Net.Http.HttpResponseMessage that returns the http response from the URL</returns>
        /// <exception cref="System.ArgumentNullException">When uri is null</exception>
        /// <exception cref="System.OperationCanceledException">Cancellation called through CancellationToken</exception>
        /// <exception cref="System.Net.Http.HttpRequestException">See Documentation for various exceptions</exception>
        Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri uri, CancellationToken cancellationToken = default);
        /// <summary>
        /// Call the SendAsync passing in GET
        /// </summary>
        /// <param name="requestString">Content String JSON serialized</param>
        /// <param name="uri">URL to set the GET request to</param>
        /// <param name="requestHeaders">Request Headers to access certain endpoints. Query/Tool dependent</param>
        /// <param name="cancellationToken">The CancellationToken. Forwarded from the highest calling method.</param>
        /// <returns>A System.Net.Http.HttpResponseMessage that returns the http response from the URL</returns>
        /// <exception cref="System.ArgumentNullException">When uri is null</exception>
        /// <exception cref="System.OperationCanceledException">Cancellation called through CancellationToken</exception>
        /// <exception cref="System.Net.Http.HttpRequestException">See Documentation for various exceptions</exception>
        Task<HttpResponseMessage> SendAsync(string requestString, Uri uri, Dictionary<string, string>? requestHeaders = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Call the SendAsync passing in POST
        /// </summary>
        /// <param name="requestString">Content String JSON serialized</param>
        /// <param name="uri">URL to set the POST request to</param>
        /// <param name="cancellationToken">The CancellationToken. Forwarded from the highest calling method.</param>
        /// <returns>A System.Net.Http.HttpResponseMessage that returns the http response from the URL</returns>
        /// <exception cref="System.ArgumentNullException">When uri is null</exception>
        /// <exception cref="System.OperationCanceledException">Cancellation called through CancellationToken</exception>
        /// <exception cref="System.Net.Http.HttpRequestException">See Documentation for various exceptions</exception>
        Task<HttpResponseMessage> PostAsync(string requestString, Uri requestUri, CancellationToken cancellationToken = default);
        /// <summary>
        /// Get the content of the given request uri as a byte array
        /// </summary>
        /// <param name="requestUri">URL to set the GET request to</param>
        /// <returns>The response body as bytes</returns>
        Task<byte[]> GetByteArrayAsync(Uri requestUri);
    }
}
