/*
 * A listener controlled by start and stop calls that exposes LogUploadEvent, with StopListener
 * returning a bool.
 */
using System;

namespace WorkSpacesClient.Common.LogUploader
{
    public interface IDiagnosticUploaderListener
    {
        event EventHandler LogUploadEvent;
        void StartListener();
        bool StopListener(); 
        void Dispose();
    }
}
