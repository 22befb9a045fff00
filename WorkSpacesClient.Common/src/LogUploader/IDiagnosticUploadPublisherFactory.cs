/*
 * Factory interface that returns an IDiagnosticPublisher from CreatePublisher.
 */
namespace WorkSpacesClient.Common.LogUploader
{
    public interface IDiagnosticUploadPublisherFactory
    {
        IDiagnosticPublisher CreatePublisher();
    }
}
