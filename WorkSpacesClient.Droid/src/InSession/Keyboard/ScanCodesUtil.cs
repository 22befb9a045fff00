/*
 * Resolves scan codes for KeyboardHandler along two separate routes. Control keys go through a
 * fixed key-code table, with a Japanese fallback when that table has no entry. Other keys are sent
 * to a locale-specific keyboard class chosen from the locale string, and the first matching branch
 * wins, with US as the default. GetProbableKeyCode corrects the key code for UK locales using the
 * hardware scan code. The static constructor fills the control table once, before first use.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using WorkSpacesClient.Droid.InSession.Keyboard.Locale;
using WorkSpacesClient.Droid.Util;

namespace WorkSpacesClient.Droid.InSession.Keyboard
{
    /// <summary>
    /// Besides the lookup methods, it exposes many scan code constants as public, non-readonly
    /// static fields, so any code in the program can change them. Entries already copied into
    /// controlKeyScanCodeMap keep the values they had when the constructor ran.
    /// </summary>
    public class ScanCodesUtil
    {
        public static int SCAN_QUOTELEFT = 0x29;
        public static int SCAN_1 = 0x02;
        public static int SCAN_2 = 0x03;
        public static int SCAN_3 = 0x04;
        public static int SCAN_4 = 0x05;
        public static int SCAN_5 = 0x06;
        public static int SCAN_6 = 0x07;
        public static int SCAN_7 = 0x08;
        public static int SCAN_8 = 0x09;
        public static int SCAN_9 = 0x0A;
        public static int SCAN_0 = 0x0B;
        public static int SCAN_UNDERSCORE = 0x0C;
        public static int SCAN_EQUAL = 0x0D;
        public static int SCAN_BACKSPACE = 0x0E;
        public static int SCAN_TAB = 0x0F;
        public static int SCAN_Q = 0x10;
        public static int SCAN_W = 0x11;
        public static int SCAN_E = 0x12;
        public static int SCAN_R = 0x13;
        public static int SCAN_T = 0x14;
        public static int SCAN_Y = 0x15;
        public static int SCAN_U = 0x16;
        public static int SCAN_I = 0x17;
        public static int SCAN_O = 0x18;
        public static int SCAN_P = 0x19;
        public static int SCAN_BRACKET_LEFT = 0x1A;
        public static int SCAN_BRACKET_RIGHT = 0x1B;
        public static int SCAN_BACKSLASH = 0x2B;
        public static int SCAN_CAPS_LOCK = 0x3A;
        public static int SCAN_A = 0x1E;
        public static int SCAN_S = 0x1F;
        public static int SCAN_D = 0x20;
        public static int SCAN_F = 0x21;
        public static int SCAN_G = 0x22;
        public static int SCAN_H = 0x23;
        public static int SCAN_J = 0x24;
        public static int SCAN_K = 0x25;
        public static int SCAN_L = 0x26;
        public static int SCAN_SEMICOLON = 0x27;
        public static int SCAN_APOSTROPHE = 0x28;
        public static int SCAN_RETURN = 0x1C;
        public static int SCAN_LEFT_SHIFT = 0x2A;
        public static int SCAN_Z = 0x2C;
        public static int SCAN_X = 0x2D;
        public static int SCAN_C = 0x2E;
        public static int SCAN_V = 0x2F;
        public static int SCAN_B = 0x30;
        public static int SCAN_N = 0x31;
        public static int SCAN_M = 0x32;
        public static int SCAN_COMMA = 0x33;
        public static int SCAN_PERIOD = 0x34;
        public static int SCAN_SLASH = 0x35;
        public static int SCAN_RIGHT_SHIFT = 0x36;
        public static int SCAN_LEFT_CTRL = 0x1D;
        public static int SCAN_LEFT_ALT = 0x38;
        public static int SCAN_LEFT_WIN = 0x15B;
        public static int SCAN_SPACE = 0x39;
        public static int SCAN_MENU = 0x15D;
        public static int SCAN_RIGHT_ALT = 0x138;
        public static int SCAN_RIGHT_CTRL = 0x11D;
        /// <summary>
        /// Insert, Break, Home, End and the page keys are private and reach callers only through
        /// the control table.
        /// </summary>
        private static int SCAN_INSERT = 0x152;
        public static int SCAN_DELETE = 0x153;
        private static int SCAN_BREAK = 0x100;
        private static int SCAN_HOME = 0x147;
        private static int SCAN_END = 0x14F;
        private static int SCAN_PAGE_UP = 0x149;
        private static int SCAN_PAGE_DOWN = 0x151;
        public static int SCAN_LEFT = 0x14B;
        public static int SCAN_UP = 0x148;
        public static int SCAN_RIGHT = 0x14D;
        public static int SCAN_DOWN = 0x150;
        /// <summary>
        /// Has the same value as SCAN_SLASH.
        /// </summary>
        public static int SCAN_NUM_DIVIDE = 0x35;
        public static int SCAN_NUM_MUL = 0x37;
        public static int SCAN_NUM_SUB = 0x4A;
        public static int SCAN_NUM_ADD = 0x4E;
        public static int SCAN_NUM_ENTER = 0x11C;
        public static int SCAN_NUM_DOT = 0x53;
        /// <summary>
        /// Unlike the fields above, these last three are readonly.
        /// </summary>
        public static readonly int SCAN_NUMLOCK = 0x45;
        public static readonly int SCAN_SCROLLLOCK = 0x46;
        public static readonly int SCAN_JP_Hiragana = 0x70;

        /// <summary>
        /// Map of control keys and their scan codes. This map is common to all international keyboards
        /// </summary>
        private static SparseIntArray controlKeyScanCodeMap = new SparseIntArray();

        /// <summary>
        /// Maps Keycode values to the constants above. Del goes to Backspace and ForwardDel to
        /// Delete.
        /// </summary>
        static ScanCodesUtil()
        {
            // control keys
            controlKeyScanCodeMap.Put((int)Keycode.Del, SCAN_BACKSPACE);
            controlKeyScanCodeMap.Put((int)Keycode.Tab, SCAN_TAB);
            controlKeyScanCodeMap.Put((int)Keycode.Enter, SCAN_RETURN);
            controlKeyScanCodeMap.Put((int)Keycode.CapsLock, SCAN_CAPS_LOCK);
            controlKeyScanCodeMap.Put((int)Keycode.ShiftLeft, SCAN_LEFT_SHIFT);
            controlKeyScanCodeMap.Put((int)Keycode.ShiftRight, SCAN_RIGHT_SHIFT);
            controlKeyScanCodeMap.Put((int)Keycode.CtrlLeft, SCAN_LEFT_CTRL);
            controlKeyScanCodeMap.Put((int)Keycode.CtrlRight, SCAN_RIGHT_CTRL);
            controlKeyScanCodeMap.Put((int)Keycode.MetaLeft, SCAN_LEFT_WIN);
            controlKeyScanCodeMap.Put((int)Keycode.Space, SCAN_SPACE);
            controlKeyScanCodeMap.Put((int)Keycode.Menu, SCAN_MENU);
            controlKeyScanCodeMap.Put((int)Keycode.AltLeft, SCAN_LEFT_ALT);
            controlKeyScanCodeMap.Put((int)Keycode.AltRight, SCAN_RIGHT_ALT);
            controlKeyScanCodeMap.Put((int)Keycode.PageUp, SCAN_PAGE_UP);
            controlKeyScanCodeMap.Put((int)Keycode.PageDown, SCAN_PAGE_DOWN);
            controlKeyScanCodeMap.Put((int)Keycode.Insert, SCAN_INSERT);
            controlKeyScanCodeMap.Put((int)Keycode.ForwardDel, SCAN_DELETE);
            controlKeyScanCodeMap.Put((int)Keycode.MoveHome, SCAN_HOME);
            controlKeyScanCodeMap.Put((int)Keycode.MoveEnd, SCAN_END);
            // SCAN_BREAK is private and appears only here.
            controlKeyScanCodeMap.Put((int)Keycode.Break, SCAN_BREAK);
            controlKeyScanCodeMap.Put((int)Keycode.DpadLeft, SCAN_LEFT);
            controlKeyScanCodeMap.Put((int)Keycode.DpadRight, SCAN_RIGHT);
            controlKeyScanCodeMap.Put((int)Keycode.DpadUp, SCAN_UP);
            controlKeyScanCodeMap.Put((int)Keycode.DpadDown, SCAN_DOWN);
            controlKeyScanCodeMap.Put((int)Keycode.NumpadEnter, SCAN_NUM_ENTER);
        }

        /// <summary>
        /// Returns the table entry, or if there is none the value from
        /// JAKeyboard.GetSpecialJapaneseScanCodes, which may itself be 0. KeyboardHandler treats 0
        /// as no scan code.
        /// </summary>
        public static int getControlKeyScanCode(Keycode keycode)
        {
            // A key code with no entry gives 0, because SparseIntArray.Get defaults to 0.
            int controlKeyScanCode = controlKeyScanCodeMap.Get((int)keycode);
            // Map for Japanese keyboard for special keys
            if (controlKeyScanCode == 0)
            {
                controlKeyScanCode = JAKeyboard.GetSpecialJapaneseScanCodes(keycode);
            }
            return controlKeyScanCode;
        }

        /// <summary>
        /// Chooses a layout class from the locale and lets it compute the scan code from the event.
        /// Comparisons are case-sensitive, so "en_gb" does not match the "GB" check and falls
        /// through to USKeyboard.
        /// </summary>
        public static int getAlphaKeysScanCode(Context context, KeyEvent keyEvent, string localeName)
        {
            // Example: "fr_CA" gives "fr" and "CA", and "pt-BR" gives "pt" and "BR", so the
            // separator does not matter. A locale shorter than two characters makes Substring
            // throw. For a bare "es", both parts are "es".
            var languageCode = localeName.Substring(0, 2);
            var subLanguageCode = localeName.Substring(localeName.Length - 2);

            // Locale specific scan code map
            if (localeName.StartsWith("de"))
            {
                // Any locale starting with "de" is matched here, whatever its region.
                return GermanKeyboard.GetScanCode(keyEvent);
            }

            // Canadian French is checked before France; other French regions fall through to US.
            if (languageCode.Equals("fr") && subLanguageCode.Equals("CA"))
            {
                return FrenchCanadianKeyboard.GetScanCode(keyEvent);
            }

            if (languageCode.Equals("fr") && subLanguageCode.Equals("FR"))
            {
                return FrenchAzertyKeyboard.GetScanCode(keyEvent);
            }

            if (languageCode.Equals("en") && subLanguageCode.Equals("GB"))
            {
                return UKKeyboard.GetScanCode(keyEvent);
            }

            if (languageCode.Equals("pt") && subLanguageCode.Equals("BR"))
            {
                return PortugueseBrazilKeyboard.GetScanCode(keyEvent);
            }

            // Japanese is handled only when PlatformUtil reports a Chromebook; otherwise ja_JP
            // falls through to the Spanish check and then to US.
            if (languageCode.Equals("ja") && subLanguageCode.Equals("JP") && PlatformUtil.getCurrentPlatform(context) == Platform.CHROMEBOOK)
            {
                return JAKeyboard.GetScanCode(keyEvent);
            }

            // Every Spanish region uses the same layout.
            if (languageCode.Equals("es"))
            {
                return SpanishKeyboard.GetScanCode(keyEvent);
            }

            // default
            return USKeyboard.GetScanCode(keyEvent);
        }

        /// <summary>
        /// Returns the event's key code unchanged, except on a UK locale where scan code 226
        /// becomes Keycode.Pound and 223 becomes Keycode.Grave. These match the key codes that
        /// ScanCodes.getLocalisedScanCode swaps for "en_gb".
        /// </summary>
        public static int GetProbableKeyCode(KeyEvent keyEvent, string locale)
        {
            int keycode = (int)keyEvent.KeyCode;

            // To handle the keyboard mismatch
            if (locale.ToLower().StartsWith("en_gb"))
            {
                // The hardware scan code is used because it identifies the physical key even when
                // the reported key code does not.
                if (keyEvent.ScanCode == 226)
                {
                    keycode = (int)Keycode.Pound;
                }
                else if (keyEvent.ScanCode == 223)
                {
                    keycode = (int)Keycode.Grave;
                }
            }
            // The result is an integer key code; casting it back to Keycode is left to the caller.
            return keycode;
        }
    }
}
