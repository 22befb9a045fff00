/*
 * Immutable record of a download's entity tag, its optional content length and whether the server
 * accepts range requests, all fixed once through the constructor.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    public class DownloadMetadata
    {
        public string ETag { get; }
        public long? ContentLength { get; }
        public bool SupportsRangeRequests { get; }

        public DownloadMetadata(string eTag, long? contentLength, bool supportsRangeRequests)
        {
            ETag = eTag;
            ContentLength = contentLength;
            SupportsRangeRequests = supportsRangeRequests;
        }
    }
}
