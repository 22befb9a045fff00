using System;
using System.Windows.Input;
using Keys = System.Windows.Forms.Keys;

namespace WorkSpacesClient.Windows.InSession.Keyboard
{
    /// <summary>
    /// Sends keys to the workspace, and keeps its lock keys in step with this computer's.
    /// </summary>
    public interface IWindowsKeyboardSyncHandler : IDisposable
    {
        void SendVirtualKey(Keys key, bool isDown);
    }

    /// <summary>
    /// Takes the key events of a session window.
    /// </summary>
    public interface IWindowsKeyboardEventHandler
    {
        void OnKeyEvent(KeyEventArgs e);
    }
}
