/*
 * Translates Android key events into remote key presses and releases, sending a scan code when one
 * can be found and a Unicode character otherwise. KeyDown and KeyUp take the same route: the
 * Unicode value of the event picks a lookup in ScanCodesUtil, and the keyboard type picks how the
 * result is sent to the IKeyboardEventProtocolAdapter. The Ctrl and Alt flags are set from outside
 * through the setters. On the non-external path, KeyDown presses Left Control, Left Alt and Left
 * Shift before the key, and KeyUp releases them after it in reverse order, so the pair stays
 * balanced only if the flags and the Shift state do not change between the two calls.
 * onKeyMultiple sends every character of a multi-character event as a press followed by a release.
 */
using Android.Content;
using Android.Views;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Droid.InSession.Keyboard
{
    /// <summary>
    /// Holds no key state of its own apart from the two modifier flags, which callers keep current
    /// through the setters.
    /// </summary>
    public class KeyboardHandler
    {
        private IKeyboardEventProtocolAdapter _keyboardEventProtocolAdapter;
        private KeyboardSyncHandler _keyboardSyncHandler;
        /// <summary>
        /// Read only on the non-external path, to wrap the key in Left Control scan codes; the
        /// external path ignores it.
        /// </summary>
        private bool ctrlPressed;
        private bool altPressed;

        public void setCtrlPressed(bool ctrlPressed)
        {
            this.ctrlPressed = ctrlPressed;
        }

        public void setAltPressed(bool altPressed)
        {
            this.altPressed = altPressed;
        }

        public bool isCtrlPressed()
        {
            return ctrlPressed;
        }

        public bool isAltPressed()
        {
            return altPressed;
        }

        public KeyboardHandler(IKeyboardEventProtocolAdapter keyboardEventProtocolAdapter, KeyboardSyncHandler keyboardSyncHandler) 
        {
            _keyboardEventProtocolAdapter = keyboardEventProtocolAdapter;
            _keyboardSyncHandler = keyboardSyncHandler;
        }

        /// <summary>
        /// Always returns true. Example on the non-external path: 'a' (97) is neither a control nor
        /// a symbol character, so its scan code comes from getAlphaKeysScanCode. With that code
        /// non-zero and Ctrl set, it sends Left Control down, then the key down. '!' (33) is a
        /// symbol, so it goes out as UnicodeDown('!').
        /// </summary>
        public bool KeyDown(Context context, ConnectedKeyboardType keyboardType, KeyEvent keyEvent, string locale)
        {
            // Lock keys are brought back into step before any key is sent.
            _keyboardSyncHandler.ReSyncLockKeys(keyEvent);

            int scanCode = 0;
            int unicode = keyEvent.UnicodeChar;
            // UnicodeChar is 0 for keys that produce no character, so those keys also take the
            // control-key lookup by key code.
            if (isControlCharacter(unicode))
            {
                scanCode = ScanCodesUtil.getControlKeyScanCode(keyEvent.KeyCode);
            }
            else
            {
                scanCode = ScanCodesUtil.getAlphaKeysScanCode(context, keyEvent, locale);
            }

            // External keyboards send only the bare key scan code, with no Ctrl, Alt or Shift
            // codes added around it.
            if (keyboardType == ConnectedKeyboardType.EXTERNAL)
            {
                if (scanCode == 0 && isControlCharacter(unicode))
                {
                    // If the table has no entry for a control key, the hardware scan code from the
                    // event is used as it stands.
                    scanCode = keyEvent.ScanCode;
                }
                else if (scanCode == 0)
                {
                    //This case should not mostly happen. Scan code is always non zero (all keys supported)
                    _keyboardEventProtocolAdapter.UnicodeDown((char)unicode);
                    return true;
                }
                _keyboardEventProtocolAdapter.ScanCodeDown((uint)scanCode, false);
                return true;
            }

            /* Sending Unicode for Ctrl, Alt combination generates problems */
            if (scanCode != 0 && !isSymbolKeyPressed(unicode))
            {
                if (isCtrlPressed())
                {
                    _keyboardEventProtocolAdapter.ScanCodeDown((uint)ScanCodes.Scan_Left_Control, false);
                }
                if (isAltPressed())
                {
                    _keyboardEventProtocolAdapter.ScanCodeDown((uint)ScanCodes.Scan_Left_Alt, false);
                }
                if (keyEvent.IsShiftPressed)
                {
                    _keyboardEventProtocolAdapter.ScanCodeDown((uint)ScanCodes.Scan_Left_Shift, false);
                }
                _keyboardEventProtocolAdapter.ScanCodeDown((uint)scanCode, false);
                return true;
            }
            _keyboardEventProtocolAdapter.UnicodeDown((char)unicode);
            return true;
        }

        /// <summary>
        /// Mirrors KeyDown without the lock-key resync and always returns true. On the external
        /// path it falls through to the final return after ScanCodeUp.
        /// </summary>
        public bool KeyUp(Context context, ConnectedKeyboardType keyboardType, KeyEvent keyEvent, string locale)
        {
            int scanCode = 0;
            int unicode = keyEvent.UnicodeChar;
            if (isControlCharacter(unicode))
            {
                scanCode = ScanCodesUtil.getControlKeyScanCode(keyEvent.KeyCode);
            }
            else
            {
                scanCode = ScanCodesUtil.getAlphaKeysScanCode(context, keyEvent, locale);
            }

            if (keyboardType == ConnectedKeyboardType.EXTERNAL)
            {
                if (scanCode == 0 && isControlCharacter(unicode))
                {
                    scanCode = keyEvent.ScanCode;
                }
                else if (scanCode == 0)
                {
                    //This case should not mostly happen. Scan code is always non zero (all keys supported)
                    _keyboardEventProtocolAdapter.UnicodeUp((char)unicode);
                    return true;
                }
                _keyboardEventProtocolAdapter.ScanCodeUp((uint)scanCode, false);
            }
            else
            {
                /* Sending Unicode for Ctrl, Alt combination generates problems */
                if (scanCode != 0 && !isSymbolKeyPressed(unicode))
                {
                    // Releases in the reverse order of KeyDown: key, Shift, Alt, Ctrl.
                    _keyboardEventProtocolAdapter.ScanCodeUp((uint)scanCode, false);
                    if (keyEvent.IsShiftPressed)
                    {
                        _keyboardEventProtocolAdapter.ScanCodeUp((uint)ScanCodes.Scan_Left_Shift, false);
                    }
                    if (isAltPressed())
                    {
                        _keyboardEventProtocolAdapter.ScanCodeUp((uint)ScanCodes.Scan_Left_Alt, false);
                    }
                    if (isCtrlPressed())
                    {
                        _keyboardEventProtocolAdapter.ScanCodeUp((uint)ScanCodes.Scan_Left_Control, false);
                    }
                    return true;
                }
                _keyboardEventProtocolAdapter.UnicodeUp((char)unicode);
                return true;
            }

            return true;
        }

        /// <summary>
        /// Sends a raw scan code with no lookup or modifier handling; callers must pair it with
        /// ScanCodeKeyUp.
        /// </summary>
        public void ScanCodeKeyDown(int scanCode)
        {
            _keyboardEventProtocolAdapter.ScanCodeDown((uint)scanCode, false);
        }

        public void ScanCodeKeyUp(int scanCode)
        {
            _keyboardEventProtocolAdapter.ScanCodeUp((uint)scanCode, false);
        }

        // This method should not have been there but KeyMultiple Event was not getting called for the input from soft keyboard
        // in Xamarin is not getting called. That is why this was re-implemented
        public bool onKeyMultiple(int keyCode, int repeatCount, KeyEvent keyEvent)
        {
            return sendUnicodeKey(keyEvent, KeyboardInputModeType.ON_KEY_MULTIPLE);
        }

        /// <summary>
        /// True for 0–32 and 127–159. Space (32) falls in this range and also in
        /// isSymbolKeyPressed.
        /// </summary>
        private bool isControlCharacter(int keyUnicode)
        {
            return ((keyUnicode >= 0) && (keyUnicode <= 32)) || ((keyUnicode >= 127) && (keyUnicode <= 159));
        }

        /// <summary>
        /// True for the ASCII ranges 32–64 (space, punctuation, digits), 91–96 and 123–126. Letters
        /// 65–90 and 97–122 are excluded.
        /// </summary>
        private bool isSymbolKeyPressed(int keyUnicode)
        {
            return (((keyUnicode >= 32) && (keyUnicode <= 64)) ||
                    ((keyUnicode >= 91) && (keyUnicode <= 96)) ||
                    ((keyUnicode >= 123) && (keyUnicode <= 126)));
        }

        /// <summary>
        /// Returns false only when the event carries no Characters. Otherwise it handles every
        /// character in order according to the mode. ON_KEY_MULTIPLE sends a down and an up for
        /// each character, so "ab" becomes down a, up a, down b, up b.
        /// </summary>
        private bool sendUnicodeKey(KeyEvent keyEvent, KeyboardInputModeType keyboardInputModeType)
        {
            string keys = keyEvent.Characters;
            if (keys == null)
            {
                return false;
            }
            char[] keysBuffer = keys.ToCharArray();
            foreach (var symbol in keysBuffer)
            {
                if (keyboardInputModeType == KeyboardInputModeType.ON_KEY_DOWN)
                {
                    _keyboardEventProtocolAdapter.UnicodeDown(symbol);
                }
                else if (keyboardInputModeType == KeyboardInputModeType.ON_KEY_UP)
                {
                    _keyboardEventProtocolAdapter.UnicodeUp(symbol);
                }
                else if (keyboardInputModeType == KeyboardInputModeType.ON_KEY_MULTIPLE)
                {
                    _keyboardEventProtocolAdapter.UnicodeDown(symbol);
                    _keyboardEventProtocolAdapter.UnicodeUp(symbol);
                }
            }
            return true;
        }
    }
}
