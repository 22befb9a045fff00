/*
 * Wraps one HttpClient behind IHttpClientAdapter for plain sends, POSTs with a string body, and
 * byte downloads. Each send method passes the cancellation token only when it is not the default,
 * and otherwise calls the overload without a token. Bodies come from CreateJsonRequestContent,
 * which takes the media type from a "ContentType" entry in the header dictionary or falls back to
 * JSON in UTF-8, and always adds the "amz-1.0" content encoding. The same dictionary is then
 * copied into the request headers. Disposal cancels pending requests and disposes the wrapped
 * client, so the adapter owns the HttpClient it is given.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    public class HttpClientAdapter : IHttpClientAdapter, IDisposable
    {
        /// <summary>
        /// Makes a second Dispose call return at once instead of cancelling and disposing again.
        /// </summary>
        private bool _isDisposed;
        private readonly HttpClient _httpClient;

        public HttpClientAdapter(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Passes straight through to the wrapped client; HttpClient rejects a new Timeout once it
        /// has sent its first request.
        /// </summary>
        public TimeSpan Timeout
        {
            get => _httpClient.Timeout;
            set => _httpClient.Timeout = value;
        }

        /// <summary>
        /// Exposes the inner client, whose lifetime still ends when this adapter is disposed.
        /// </summary>
        public HttpClient HttpClient => _httpClient;

        public async Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri uri, CancellationToken cancellationToken = default)
        {
            // The request is disposed when the method returns, but the response is handed back
            // undisposed and the caller owns it.
            using var request = new HttpRequestMessage(method, uri);

            HttpResponseMessage response;

            // A default token stands for "no cancellation", so the overload without a token is
            // used.
            if (cancellationToken == default)
            {
                response = await _httpClient.SendAsync(request).ConfigureAwait(false);
            }
            else
            {
                response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }

            return response;
        }

        public async Task<HttpResponseMessage> SendAsync(string requestString, Uri uri, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            // The content is built first from the same dictionary; its "ContentType" entry is then
            // also copied into the request headers under that literal name by
            // AddHeadersForRequest.
            using var requestMessage = new HttpRequestMessage(HttpMethod.Post, uri) { Content = CreateJsonRequestContent(requestString, requestHeaders) };
            AddHeadersForRequest(requestHeaders, requestMessage);

            HttpResponseMessage response;

            if (cancellationToken == default)
            {
                response = await _httpClient.SendAsync(requestMessage).ConfigureAwait(false);
            }
            else
            {
                response = await _httpClient.SendAsync(requestMessage, cancellationToken).ConfigureAwait(false);
            }

            return response;
        }

        public async Task<HttpResponseMessage> PostAsync(string requestString, Uri requestUri, CancellationToken cancellationToken = default)
        {
            // The content is disposed once the post has completed.
            using var content = CreateJsonRequestContent(requestString);

            HttpResponseMessage response;

            if (cancellationToken == default)
            {
                response = await _httpClient.PostAsync(requestUri, content).ConfigureAwait(false);
            }
            else
            {
                response = await _httpClient.PostAsync(requestUri, content, cancellationToken).ConfigureAwait(false);
            }

            return response;
        }

        /// <summary>
        /// GetByteArrayAsync throws HttpRequestException for a non-success status instead of
        /// returning a response.
        /// </summary>
        public async Task<byte[]> GetByteArrayAsync(Uri requestUri)
        {
            return await _httpClient.GetByteArrayAsync(requestUri).ConfigureAwait(false);
        }

        // Dispose method, takes bool.
        // True = called by client code. Dispose all managed resources also.
        // False = called by the compiler/garbage collector.Do not dispose of managed resources since they have not been finalized yet.

        public void Dispose()
        {
            // Releases managed and unmanaged parts, then stops the finalizer from running
            // Dispose(false) a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The finalizer passes false, so it only cancels pending requests and leaves the
        /// HttpClient undisposed.
        /// </summary>
        ~HttpClientAdapter()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            #pragma warning disable CA1031
            // A failure while cancelling is logged and swallowed so that disposal still reaches
            // the client and sets the flag.
            try
            {
                if (_httpClient is not null)
                {
                    _httpClient.CancelPendingRequests();
                }
            }
            catch (Exception ex)
            {
                Log.Warning("httpClient.CancelPendingRequests() failed", ex);
            }
            #pragma warning restore CA1031

            if (disposing)
            {
                if (_httpClient is not null)
                {
                    _httpClient.Dispose();
                }
            }

            // The flag is set on both the explicit and the finalizer path.
            _isDisposed = true;
        }

        /// <summary>
        /// Example: a dictionary holding "ContentType" = "text/plain" gives Content-Type text/plain
        /// with no charset, while null gives application/json; charset=UTF-8. A value that is not a
        /// valid media type makes the MediaTypeHeaderValue constructor throw.
        /// </summary>
        private static StringContent CreateJsonRequestContent(string request, Dictionary<string, string> requestHeaders = null)
        {
            var requestContent = new StringContent(request);
            if (requestHeaders != null && requestHeaders.TryGetValue("ContentType", out var mediaTypeString))
            {
                requestContent.Headers.ContentType = new MediaTypeHeaderValue(mediaTypeString);
            }
            else
            {
                requestContent.Headers.ContentType = new MediaTypeHeaderValue("application/json") { CharSet = "UTF-8" };
            }

            // Add "amz-1.0" to the Content-Encoding Header for POST requests (currently all requests are POST)
            requestContent.Headers.ContentEncoding.Add("amz-1.0");

            return requestContent;
        }

        /// <summary>
        /// Entries with a blank key or value are skipped. Names that belong to content headers,
        /// such as Content-Type, are rejected by request headers and would throw here.
        /// </summary>
        private static void AddHeadersForRequest(Dictionary<string, string> requestHeaders, HttpRequestMessage msg)
        {
            if (requestHeaders != null)
            {
                foreach (var kv in requestHeaders)
                {
                    if (!string.IsNullOrWhiteSpace(kv.Key) && !string.IsNullOrWhiteSpace(kv.Value))
                    {
                        msg.Headers.Add(kv.Key, kv.Value);
                    }
                }
            }
        }
    }
}
