/*
 * Body bytes and status from a GET download; the status may be a failure code even when bytes are
 * present.
 */
using System.Net;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker
{
    public class FileDownloadResult
    {
        public byte[] ResponseContentByteArray { get; set; }
        public HttpStatusCode ReturnCode { get; set; }
    }
}
