using System;
using System.Windows.Controls;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Windows.InSession.Keyboard;
using WorkSpacesClient.Windows.InSession.Mouse;

namespace WorkSpacesClient.Windows.WindowManager
{
    /// <summary>
    /// What a Windows protocol adapter needs from the window manager beyond IWindowManager: its
    /// input handlers set going, the session windows' handles and content, and the cursor.
    /// </summary>
    public interface IWpfWindowManager : IWindowManager
    {
        IntPtr[] WindowHandles { get; }
        ContentControl GetContentControlAt(int index);
        void SetupInSession(IWindowsKeyboardSyncHandler keyboardHandler, WindowsMouseEventHandler mouseEventHandler, TopologyChangedHandler topologyChangedHandler, WindowsKeyboardBlocker keyboardBlocker);
        void SetupInsessionForAutoReconnect(IWindowsKeyboardSyncHandler keyboardHandler, WindowsMouseEventHandler mouseEventHandler, TopologyChangedHandler topologyChangedHandler, WindowsKeyboardBlocker keyboardBlocker);
        void UpdateCursor(System.Windows.Forms.Cursor cursor);
        void HandleReparenting(bool toMultipleScreens);
        string GetCurrentProtocolName();
    }
}
