/*
 * Hands out a fresh DiagnosticUploaderTriggerTimer as the listener on every CreateListener call.
 */
namespace WorkSpacesClient.Common.LogUploader
{
    public class DiagnosticUploaderListenerFactory : IDiagnosticUploaderListenerFactory
    {
        public IDiagnosticUploaderListener CreateListener()
        {
            return new DiagnosticUploaderTriggerTimer();
        }
    }
}
