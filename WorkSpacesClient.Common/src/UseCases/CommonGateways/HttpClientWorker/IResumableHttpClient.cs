/*
 * Reads an HTTP resource either whole as a stream or as a byte range, with its metadata fetched by
 * a separate call. Every call can be cancelled.
 */
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    public interface IResumableHttpClient
    {
        Task<DownloadMetadata> GetMetadataAsync(string url, CancellationToken cancellationToken = default);
        /// <summary>
        /// A null toByte leaves the end of the range unspecified.
        /// </summary>
        Task<Stream> GetRangeAsync(string url, long fromByte, long? toByte = null, CancellationToken cancellationToken = default);
        Task<Stream> GetStreamAsync(string url, CancellationToken cancellationToken = default);
    }
}
