/*
 * Turns GTK key events into scan codes for the keyboard protocol adapter. Keys that
 * Win32KeyToScanCodeMap flags as extended are converted by key symbol, through a Win32 virtual-key
 * code, to a scan code. All other keys are converted by hardware keycode: first through
 * InternationalKeyMap, and otherwise by subtracting XKB_OFFSET. SendVirtualKey takes no event and
 * always uses the symbol path.
 */
using System;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Gtk.InSession.Keyboard
{
    public class GtkScanCodeKeyboardHandler : IGtkKeyboardHandler
    {
        private readonly IKeyboardEventProtocolAdapter _keyboardAdapter;

        /// <summary>
        /// X hardware keycodes sit 8 above the scan code; e.g. keycode 38 is sent as 30.
        /// </summary>
        private readonly UInt32 XKB_OFFSET = 8;

        public GtkScanCodeKeyboardHandler(IKeyboardEventProtocolAdapter keyboardAdapter)
        {
            _keyboardAdapter = keyboardAdapter;
        }

        public void SendKeyDown(Gdk.EventKey argsEvent)
        {
            // Extended keys go by symbol so the extended flag travels with the scan code; e.g.
            // Delete maps to 46, then 0x53, and is sent with the flag true.
            bool isExtended = Win32KeyToScanCodeMap.IsExtended(argsEvent.Key);
            if (isExtended)
            {
                UInt32 scancode = Win32KeyToScanCodeMap.GetScanCodeForKey(GdkToWin32KeyMap.GetForKey(argsEvent.Key));
                _keyboardAdapter.ScanCodeDown(scancode, isExtended);
            }
            else
            {
                UInt32 scanCode;
                // Listed hardware keycodes take precedence over the offset rule.
                if (InternationalKeyMap.TryGetForKey(argsEvent.HardwareKeycode, out scanCode))
                {
                    _keyboardAdapter.ScanCodeDown(scanCode, isExtended);
                    return;
                }

                _keyboardAdapter.ScanCodeDown(argsEvent.HardwareKeycode - XKB_OFFSET, isExtended);
            }
        }

        public void SendKeyUp(Gdk.EventKey argsEvent)
        {
            bool isExtended = Win32KeyToScanCodeMap.IsExtended(argsEvent.Key);
            
            if (isExtended)
            {
                UInt32 scancode = Win32KeyToScanCodeMap.GetScanCodeForKey(GdkToWin32KeyMap.GetForKey(argsEvent.Key));
                _keyboardAdapter.ScanCodeUp(scancode, isExtended);
            }
            else
            {
                UInt32 scanCode;
                if (InternationalKeyMap.TryGetForKey(argsEvent.HardwareKeycode, out scanCode))
                {
                    _keyboardAdapter.ScanCodeUp(scanCode, isExtended);
                    return;
                }

                // Hardware Keycode is the Key Code + 8, so we need to adjust this back
                // https://www.x.org/releases/X11R7.7/doc/xproto/x11protocol.html#keyboards:input
                _keyboardAdapter.ScanCodeUp(argsEvent.HardwareKeycode - XKB_OFFSET, isExtended);
            }
        }

        public void SendVirtualKey(Gdk.Key key, bool isDown)
        {
            // A key missing from either map yields scan code 0, which is still sent.
            UInt32 scancode = Win32KeyToScanCodeMap.GetScanCodeForKey(GdkToWin32KeyMap.GetForKey(key));
            bool isExtended = Win32KeyToScanCodeMap.IsExtended(key);
            if (isDown)
            {
                _keyboardAdapter.ScanCodeDown(scancode, isExtended);
            }
            else
            {
                _keyboardAdapter.ScanCodeUp(scancode, isExtended);
            }
        }
    }
}
