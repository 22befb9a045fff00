using System;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// Event raised when a streaming session has been disconnected; subscribers get null for both
    /// the sender and the arguments.
    /// </summary>
    public class DisconnectEvent
    {
        public EventHandler SessionDisconnected;

        public void PublishSessionDisconnected()
        {
            SessionDisconnected?.Invoke(null, null);
        }
    }
}
