/*
 * Start takes optional auxillary log types, an auxillary-only flag and a mutex name, and returns a
 * bool. OnListenerEvent has the standard EventHandler signature.
 */
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.LogUploader
{
    public interface ILogUploaderOrchestrator
    {
        bool Start(HashSet<string> auxillaryLogTypes = null, bool auxillaryLogTypesOnly = false, string logUploaderMutexName = null);
        void Stop();
        void OnListenerEvent(Object sender, EventArgs e);
    }
}
