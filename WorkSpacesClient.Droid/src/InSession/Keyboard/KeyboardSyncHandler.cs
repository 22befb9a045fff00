/*
 * Keeps a local copy of the remote lock-key states and, on each ordinary key event, compares it
 * with the device's lock flags so the adapter can push corrections. The adapter's callback
 * replaces the copy on the main thread. ReSyncLockKeys always stores a new copy, but it calls the
 * adapter only for keys other than the four lock keys.
 */
using Android.Views;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Droid.InSession.Keyboard
{
    public class KeyboardSyncHandler
    {
        private LockKeyStates _lockKeyStates;

        private readonly IKeyboardLockKeySyncAdapter _keyboardLockKeySyncAdapter;
        private readonly IMainThread _mainThread;

        public KeyboardSyncHandler(IKeyboardLockKeySyncAdapter keyboardLockKeySyncAdapter, IMainThread mainThread)
        {
            _keyboardLockKeySyncAdapter = keyboardLockKeySyncAdapter;
            _mainThread = mainThread;
            _keyboardLockKeySyncAdapter.SetKeyboardStateUpdatedCallback(WorkspaceLockKeysUpdated);
            _lockKeyStates = new LockKeyStates();
        }

        private void WorkspaceLockKeysUpdated(LockKeyStates obj)
        {
            // The adapter callback can arrive on any thread, so the write to _lockKeyStates is
            // queued on the main thread instead.
            _mainThread.ExecuteOnMainThread(() => WorkspaceLockKeysUpdatedInternal(obj));
        }

        private void WorkspaceLockKeysUpdatedInternal(LockKeyStates lockKeyStates)
        {
            _lockKeyStates = lockKeyStates;
        }

        public void ReSyncLockKeys(KeyEvent keyEvent)
        {
            // A lock-key press flips the stored state rather than reading the event's flag. Any
            // other key takes the device's flag. Kana never comes from the event; it only flips on
            // key code 218.
            var newLockKeyState = new LockKeyStates
            {
                CapsLock = keyEvent.KeyCode == Keycode.CapsLock ? !_lockKeyStates.CapsLock : keyEvent.IsCapsLockOn,
                Kana = (int)keyEvent.KeyCode == 218 ? !_lockKeyStates.Kana : _lockKeyStates.Kana,
                NumLock = (int)keyEvent.KeyCode == 143 ? !_lockKeyStates.NumLock : keyEvent.IsNumLockOn,
                ScrollLock = keyEvent.KeyCode == Keycode.ScrollLock ? !_lockKeyStates.ScrollLock : keyEvent.IsScrollLockOn
            };
            // Lock-key presses are not synced. Example: the stored CapsLock is off and the user
            // types 'a' with the device reporting caps on, so SyncLockKeys gets a new CapsLock of
            // true and an old one of false.
            if (keyEvent.KeyCode != Keycode.CapsLock && (int)keyEvent.KeyCode != 143 && keyEvent.KeyCode != Keycode.ScrollLock && (int)keyEvent.KeyCode != 218)
                _keyboardLockKeySyncAdapter.SyncLockKeys(newLockKeyState, _lockKeyStates);
            _lockKeyStates = newLockKeyState;
        }
    }
}
