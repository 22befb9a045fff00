using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;

namespace WorkSpacesClient.macOS.InSession.Keyboard
{
    /// <summary>
    /// Keeps the lock keys of the Mac and the workspace alike: it follows Caps Lock presses, takes
    /// the workspace's lock states when they change, and syncs them and releases held keys when a
    /// session window gets the focus back.
    /// </summary>
    public class MacOSKeyboardSyncHandler
    {
        private const ushort CapsLockKey = 0x39;

        private readonly MacOSScanCodeKeyboardHandler _keyboardHandler;
        private readonly IKeyboardLockKeySyncAdapter _lockKeySyncAdapter;
        private readonly IMacOsWindowManager _windowManager;
        private LockKeyStates _workspaceLockKeyStates = new LockKeyStates();

        public MacOSKeyboardSyncHandler(MacOSScanCodeKeyboardHandler keyboardHandler, IKeyboardLockKeySyncAdapter lockKeySyncAdapter, IMacOsWindowManager windowManager, FocusEvent focusEvent)
        {
            _keyboardHandler = keyboardHandler;
            _lockKeySyncAdapter = lockKeySyncAdapter;
            _windowManager = windowManager;
            _lockKeySyncAdapter.SetKeyboardStateUpdatedCallback(WorkspaceLockKeysUpdated);
            focusEvent.GotFocus += (sender, e) =>
            {
                _keyboardHandler.ReleasePressedKeys();
                ReSyncLockKeys();
            };
        }

        /// <summary>The Mac's own lock states, as the session window last saw them.</summary>
        public LockKeyStates ClientLockKeyStates { get; set; } = new LockKeyStates();

        private void WorkspaceLockKeysUpdated(LockKeyStates workspaceStates)
        {
            _windowManager.ExecuteOnMainThread(() =>
            {
                _workspaceLockKeyStates = workspaceStates;
                ReSyncLockKeys();
            });
        }

        public void SendKeyDown(ushort keyCode)
        {
            _keyboardHandler.SendKeyDown(keyCode);
            if (keyCode == CapsLockKey)
            {
                _workspaceLockKeyStates.CapsLock = !_workspaceLockKeyStates.CapsLock;
            }
        }

        public void SendKeyUp(ushort keyCode) => _keyboardHandler.SendKeyUp(keyCode);

        /// <summary>Holds Control and Option, then Forward Delete, and lets them go in reverse.</summary>
        public void SendCtrlAltDelete()
        {
            _keyboardHandler.SendKeyDown(MacOSScanCodeKeyboardHandler.ControlKey);
            _keyboardHandler.SendKeyDown(MacOSScanCodeKeyboardHandler.OptionKey);
            _keyboardHandler.SendKeyDown(MacOSScanCodeKeyboardHandler.ForwardDeleteKey);
            _keyboardHandler.SendKeyUp(MacOSScanCodeKeyboardHandler.ForwardDeleteKey);
            _keyboardHandler.SendKeyUp(MacOSScanCodeKeyboardHandler.OptionKey);
            _keyboardHandler.SendKeyUp(MacOSScanCodeKeyboardHandler.ControlKey);
        }

        public void ReSyncLockKeys()
        {
            Log.Debug("Syncing lock keys with the workspace");
            _lockKeySyncAdapter.SyncLockKeys(ClientLockKeyStates, _workspaceLockKeyStates);
            _workspaceLockKeyStates = new LockKeyStates
            {
                CapsLock = ClientLockKeyStates.CapsLock,
                NumLock = ClientLockKeyStates.NumLock,
                ScrollLock = ClientLockKeyStates.ScrollLock,
                Kana = _workspaceLockKeyStates.Kana
            };
        }
    }
}
