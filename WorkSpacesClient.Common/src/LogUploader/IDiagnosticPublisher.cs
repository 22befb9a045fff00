/*
 * Publishes one diagnostic file by path and asynchronously returns the HTTP status code.
 */
using System.Net;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.LogUploader
{
    public interface IDiagnosticPublisher
    {
        Task<HttpStatusCode> PublishFile(string filePath);
    }
}
