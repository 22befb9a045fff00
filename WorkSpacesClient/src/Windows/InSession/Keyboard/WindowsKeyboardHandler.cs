using System;
using System.Runtime.InteropServices;
using System.Windows.Input;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using Keys = System.Windows.Forms.Keys;

namespace WorkSpacesClient.Windows.InSession.Keyboard
{
    /// <summary>
    /// The keys of a session window go to the workspace as scan codes (Windows maps the virtual key
    /// to its scan code). When a session window gets the focus, and when the workspace reports its
    /// lock keys, the workspace's Caps, Num and Scroll Lock are set to this computer's.
    /// </summary>
    public class WindowsKeyboardHandler : IWindowsKeyboardSyncHandler, IWindowsKeyboardEventHandler
    {
        private const uint MAPVK_VK_TO_VSC = 0;
        private readonly IProtocolAdapter _adapter;
        private readonly FocusEvent _focusEvent;
        private LockKeyStates _workspaceLockKeys = new LockKeyStates();

        public WindowsKeyboardHandler(IProtocolAdapter adapter, FocusEvent focusEvent)
        {
            _adapter = adapter;
            _focusEvent = focusEvent;
            _adapter.SetKeyboardStateUpdatedCallback(states =>
            {
                _workspaceLockKeys = states;
                SyncLockKeys();
            });
            _focusEvent.GotFocus += OnGotFocus;
        }

        public void OnKeyEvent(KeyEventArgs e)
        {
            var key = e.Key == Key.System ? e.SystemKey : e.Key;
            SendVirtualKey((Keys)KeyInterop.VirtualKeyFromKey(key), e.IsDown);
            e.Handled = true;
        }

        public void SendVirtualKey(Keys key, bool isDown)
        {
            var scanCode = MapVirtualKey((uint)key, MAPVK_VK_TO_VSC);
            var isExtended = key is Keys.RControlKey or Keys.RMenu or Keys.Insert or Keys.Delete or Keys.Home or Keys.End
                or Keys.PageUp or Keys.PageDown or Keys.Left or Keys.Right or Keys.Up or Keys.Down or Keys.Divide
                or Keys.LWin or Keys.RWin or Keys.Apps or Keys.NumLock or Keys.PrintScreen;
            if (isDown)
            {
                _adapter.ScanCodeDown(scanCode, isExtended);
            }
            else
            {
                _adapter.ScanCodeUp(scanCode, isExtended);
            }
        }

        private void OnGotFocus(object sender, EventArgs e) => SyncLockKeys();

        private void SyncLockKeys()
        {
            var local = new LockKeyStates
            {
                CapsLock = System.Windows.Forms.Control.IsKeyLocked(Keys.CapsLock),
                NumLock = System.Windows.Forms.Control.IsKeyLocked(Keys.NumLock),
                ScrollLock = System.Windows.Forms.Control.IsKeyLocked(Keys.Scroll),
            };
            _adapter.SyncLockKeys(local, _workspaceLockKeys);
            _workspaceLockKeys = local;
        }

        public void Dispose()
        {
            _focusEvent.GotFocus -= OnGotFocus;
        }

        [DllImport("user32.dll")]
        private static extern uint MapVirtualKey(uint uCode, uint uMapType);
    }
}
