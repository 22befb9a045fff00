/*
 * Keeps the host's keyboard in step with the local one. Key events go to an IGtkKeyboardHandler,
 * except Ctrl+Alt+Return, which toggles full screen instead. _lockKeyStates holds the lock-key
 * states last believed to be on the host: key-downs flip it locally and host reports replace it.
 * ReSyncLockKeys then compares it with the local Gdk keymap through the sync adapter and
 * afterwards overwrites it with the local states. Regaining focus releases every modifier and then
 * resyncs the lock keys.
 */
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;

namespace WorkSpacesClient.Gtk.InSession.Keyboard
{
    public class GtkKeyboardSyncHandler
    {
        /// <summary>
        /// Expected host lock-key states, used as the baseline for each resync; host reports write
        /// it on the main thread.
        /// </summary>
        private LockKeyStates _lockKeyStates;
        private readonly IKeyboardLockKeySyncAdapter _keyboardLockKeySyncAdapter;
        private readonly IMainThread _mainThread;
        private readonly IGtkKeyboardHandler _keyboardHandler;
        private readonly FocusEvent _focusEvent;
        private readonly IToggleFullScreenMenuAction _toggleFullScreenMenuAction;

        public GtkKeyboardSyncHandler(IKeyboardLockKeySyncAdapter keyboardLockKeySyncAdapter, IMainThread mainThread, IGtkKeyboardHandler keyboardHandler, FocusEvent focusEvent, IToggleFullScreenMenuAction toggleFullScreenMenuAction)
        {
            _keyboardLockKeySyncAdapter = keyboardLockKeySyncAdapter;
            _mainThread = mainThread;
            _keyboardHandler = keyboardHandler;
            _focusEvent = focusEvent;
            // From here on the adapter reports host lock-key changes through
            // WorkspaceLockKeysUpdated.
            _keyboardLockKeySyncAdapter.SetKeyboardStateUpdatedCallback(WorkspaceLockKeysUpdated);

            _lockKeyStates = new LockKeyStates();

            _focusEvent.GotFocus += FocusEvent_GotFocus;
            
            _toggleFullScreenMenuAction = toggleFullScreenMenuAction;
        }

        /// <summary>
        /// Modifiers are released first so none stays held on the host from a press whose release
        /// went to another window, then the lock keys are aligned.
        /// </summary>
        private void FocusEvent_GotFocus(object sender, System.EventArgs e)
        {
            ResetModifierKeys();
            ReSyncLockKeys();
        }

        /// <summary>
        /// The adapter may report from another thread, so handling is posted to the main thread,
        /// where the Gdk keymap is read.
        /// </summary>
        private void WorkspaceLockKeysUpdated(LockKeyStates obj)
        {
            _mainThread.ExecuteOnMainThread(()=> WorkspaceLockKeysUpdatedInternal(obj));
        }

        private void WorkspaceLockKeysUpdatedInternal(LockKeyStates hostStates)
        {
            // The host's reported states become the baseline that ReSyncLockKeys compares the
            // local keymap against.
            _lockKeyStates = hostStates;
            ReSyncLockKeys();
        }

        public void SendKeyDown(Gdk.EventKey eventKey)
        {
            // Ctrl+Alt+Return toggles full screen and is not forwarded, but its key-up still goes
            // through SendKeyUp.
            if (IsFullScreenShortcutKey(eventKey))
            {
                _toggleFullScreenMenuAction.ToggleFullScreenMode();
            }
            else
            {
                _keyboardHandler.SendKeyDown(eventKey); 
            }
            
            // Lock toggles are tracked for every press, forwarded or not, so the expected host
            // state follows each press; e.g. NumLock false plus a Num_Lock press gives true.
            switch (eventKey.Key)
            {
                case Gdk.Key.Num_Lock:
                    _lockKeyStates.NumLock = !_lockKeyStates.NumLock;
                    break;
                case Gdk.Key.Scroll_Lock:
                    _lockKeyStates.ScrollLock = !_lockKeyStates.ScrollLock;
                    break;
                case Gdk.Key.Kana_Lock:
                    _lockKeyStates.Kana = !_lockKeyStates.Kana;
                    break;
                case Gdk.Key.Caps_Lock:
                    _lockKeyStates.CapsLock = !_lockKeyStates.CapsLock;
                    break;
                default:
                    break;
            }
        }

        private bool IsFullScreenShortcutKey(Gdk.EventKey theEvent)
        {
            bool control = (theEvent.State & Gdk.ModifierType.ControlMask) != 0;
            // Mod1Mask is taken as Alt here.
            bool alt = (theEvent.State & Gdk.ModifierType.Mod1Mask) != 0;
            
            return control && alt && theEvent.Key == Gdk.Key.Return;
        }

        public void SendKeyUp(Gdk.EventKey eventKey)
        {
            _keyboardHandler.SendKeyUp(eventKey);
        }
        
        public void SendCtrlAltDelete()
        {
            // With no handler it logs and sends nothing.
            if (_keyboardHandler == null)
            {
                Log.Warning("Unable to send Ctrl Alt Delete - No keyboard handler to use");
                return;
            }
            
            // Presses Alt, Ctrl and Delete in that order and releases them in reverse, so the host
            // sees a held chord.
            _keyboardHandler.SendVirtualKey(Gdk.Key.Alt_L, true);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Control_L, true);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Delete, true);

            _keyboardHandler.SendVirtualKey(Gdk.Key.Delete, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Control_L, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Alt_L, false);
        }

        public void ReSyncLockKeys()
        {
            // Gdk's keymap has no Kana state, so the tracked value is copied through and never
            // differs from the baseline.
            var currentClientLockKeys = new LockKeyStates()
            {
                CapsLock = Gdk.Keymap.Default.CapsLockState,
                Kana = _lockKeyStates.Kana,
                NumLock = Gdk.Keymap.Default.NumLockState,
                ScrollLock = Gdk.Keymap.Default.ScrollLockState
            }; 
            
            // The adapter gets the local and the expected host states; afterwards the local states
            // become the baseline, so a repeat call with no changes finds nothing to align.
            _keyboardLockKeySyncAdapter.SyncLockKeys(currentClientLockKeys, _lockKeyStates);
            _lockKeyStates = currentClientLockKeys;
        }

        private void ResetModifierKeys()
        {
            // Only key-ups are sent, including for modifiers that are not held.
            _keyboardHandler.SendVirtualKey(Gdk.Key.Control_L, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Control_R, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Shift_L, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Shift_R, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Alt_L, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Alt_R, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Super_L, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Super_R, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Meta_L, false);
            _keyboardHandler.SendVirtualKey(Gdk.Key.Meta_R, false);
        }

        /// <summary>
        /// Unhooks the focus handler so this instance stops reacting to focus changes.
        /// </summary>
        public void Dispose()
        {
            _focusEvent.GotFocus -= FocusEvent_GotFocus;
        }
    }
}
