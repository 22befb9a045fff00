using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;

namespace WorkSpacesClient.macOS.InSession.Keyboard
{
    /// <summary>
    /// Takes the key events of the session windows and sends them on while the window manager lets
    /// the session have the keyboard.
    /// </summary>
    public class KeyboardHandler
    {
        private readonly MacOSKeyboardSyncHandler _keyboardSyncHandler;
        private readonly IMacOsWindowManager _windowManager;

        public KeyboardHandler(MacOSKeyboardSyncHandler keyboardSyncHandler, IMacOsWindowManager windowManager)
        {
            _keyboardSyncHandler = keyboardSyncHandler;
            _windowManager = windowManager;
        }

        public bool KeyDown(ushort keyCode)
        {
            if (!_windowManager.InSessionKeyboardHandlingEnabled) return false;
            _keyboardSyncHandler.SendKeyDown(keyCode);
            return true;
        }

        public bool KeyUp(ushort keyCode)
        {
            if (!_windowManager.InSessionKeyboardHandlingEnabled) return false;
            _keyboardSyncHandler.SendKeyUp(keyCode);
            return true;
        }

        /// <summary>A modifier key went down or up.</summary>
        public bool FlagsChanged(ushort keyCode, bool isDown) => isDown ? KeyDown(keyCode) : KeyUp(keyCode);
    }
}
