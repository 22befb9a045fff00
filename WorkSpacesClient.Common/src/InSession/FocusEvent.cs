using System;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// Event raised when the streaming window gains or loses focus; subscribers get null for both
    /// the sender and the arguments.
    /// </summary>
    public class FocusEvent
    {
        public EventHandler GotFocus;
        public EventHandler LostFocus;

        public void PublishGotFocus()
        {
            GotFocus?.Invoke(null, null);
        }

        public void PublishLostFocus()
        {
            LostFocus?.Invoke(null, null);
        }
    }
}
