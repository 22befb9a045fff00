using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.macOS.InSession.Keyboard;
using WorkSpacesClient.macOS.InSession.Mouse;

namespace WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface
{
    /// <summary>
    /// The window manager as the macOS session code sees it: the common window manager plus the
    /// cursor and the session's input handlers.
    /// </summary>
    public interface IMacOsWindowManager : IWindowManager, IMainThread, IAppState
    {
        /// <summary>Whether the session windows pass key events to the session.</summary>
        bool InSessionKeyboardHandlingEnabled { get; set; }

        /// <summary>Sets the session's cursor from 32-bit BGRA pixels.</summary>
        void SetCursor(byte[] bgraPixels, int width, int height, int hotX, int hotY);

        void HideCursor();

        void SetDefaultCursor();

        void SetupInsession(KeyboardHandler keyboardHandler, MouseEventHandler mouseEventHandler, TopologyChangedHandler topologyChangedHandler, MacOSKeyboardSyncHandler keyboardSyncHandler);

        void SetupInsessionForAutoReconnect(KeyboardHandler keyboardHandler, MouseEventHandler mouseEventHandler, TopologyChangedHandler topologyChangedHandler, MacOSKeyboardSyncHandler keyboardSyncHandler);
    }
}
