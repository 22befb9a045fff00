/*
 * Implements the HTTP calls of a resumable download over one shared HttpClient. A HEAD request
 * reads the ETag, the length and range support. GET requests return the response body as a stream,
 * either whole or from a byte range. Any non-success status raises HttpRequestException.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.WindowsCommon.Infrastructure
{
    /// <summary>
    /// IResumableHttpClient over HttpClient, for the installer downloads of ResumableDownloadService.
    /// A failed status throws HttpRequestException, whose message carries the status code that the
    /// service classifies.
    /// </summary>
    public class ResumableHttpClient : IResumableHttpClient
    {
        /// <summary>
        /// Shared by every instance and call, so connections are pooled and reused rather than
        /// opened per request.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();

        public async Task<DownloadMetadata> GetMetadataAsync(string url, CancellationToken cancellationToken = default)
        {
            using var request = new HttpRequestMessage(HttpMethod.Head, url);
            // The HEAD response has no body, so it is disposed once the headers are read.
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            // The ETag and length are null when the server omits them. Resuming is reported as
            // possible only if Accept-Ranges lists "bytes".
            return new DownloadMetadata(
                response.Headers.ETag?.Tag,
                response.Content.Headers.ContentLength,
                response.Headers.AcceptRanges.Contains("bytes"));
        }

        public Task<Stream> GetRangeAsync(string url, long fromByte, long? toByte = null, CancellationToken cancellationToken = default)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            // The range is inclusive, e.g. from 100 to 199 asks for 100 bytes. A null toByte gives
            // "bytes=100-", which asks for everything from byte 100 to the end.
            request.Headers.Range = new RangeHeaderValue(fromByte, toByte);
            return SendForStreamAsync(request, cancellationToken);
        }

        public Task<Stream> GetStreamAsync(string url, CancellationToken cancellationToken = default)
        {
            return SendForStreamAsync(new HttpRequestMessage(HttpMethod.Get, url), cancellationToken);
        }

        private static async Task<Stream> SendForStreamAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            using (request)
            {
                // ResponseHeadersRead returns as soon as the headers arrive, so the body is
                // streamed rather than buffered in memory.
                var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    // The failed response is released first. EnsureSuccessStatusCode then throws,
                    // with the status code in its message.
                    response.Dispose();
                    response.EnsureSuccessStatusCode();
                }
                // On success the response is not disposed here, because the returned stream reads
                // from it. The request itself is disposed when the using block ends.
                return await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
