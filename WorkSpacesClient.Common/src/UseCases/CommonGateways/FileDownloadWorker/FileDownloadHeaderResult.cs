/*
 * Result of a HEAD request: the status, the entity tag with its quotes stripped, and the
 * last-modified time if one was sent.
 */
using System;
using System.Net;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker
{
    public class FileDownloadHeaderResult
    {
        public string ETag { get; set; }
        public DateTimeOffset? LastUpdated { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }
}
