/*
 * Factory interface that returns an IDiagnosticUploaderListener from CreateListener.
 */
namespace WorkSpacesClient.Common.LogUploader
{
    public interface IDiagnosticUploaderListenerFactory
    {
        IDiagnosticUploaderListener CreateListener();
    }
}
