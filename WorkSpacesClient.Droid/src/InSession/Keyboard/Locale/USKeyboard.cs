/*
 * Turns an Android key event into the scan code of the US-layout key that types its character. The
 * static constructor fills one shared SparseIntArray once, before GetScanCode can first use it,
 * and nothing writes to it afterwards. GetScanCode folds uppercase ASCII onto lowercase and looks
 * the character up in that table. Six numeric keypad key codes then override the table result with
 * keypad scan codes. A character missing from the table yields 0.
 */
namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    using Android.Util;
    using Android.Views;

    /// <summary>
    /// Maps US-layout characters, unshifted and shifted, to scan codes, and gives numeric keypad
    /// operator keys their own scan codes.
    /// </summary>
    public class USKeyboard
    {
        /// <summary>
        /// Keyed by Unicode character and holding the scan code; written only in the static
        /// constructor.
        /// </summary>
        private static SparseIntArray usUnicodeScanCodeMap;

        /// <summary>
        /// Each character is put only once here, so no entry replaces another. Unshifted and
        /// shifted characters on the same key share one scan code, which is what lets a lookup
        /// ignore Shift.
        /// </summary>
        static USKeyboard()
        {
            // from ScanCodes.h
            usUnicodeScanCodeMap = new SparseIntArray();
            // Unshifted characters come first, keyed by the character itself, so '1' (0x31) stores
            // SCAN_1.
            usUnicodeScanCodeMap.Put('`', ScanCodesUtil.SCAN_QUOTELEFT);
            usUnicodeScanCodeMap.Put('1', ScanCodesUtil.SCAN_1);
            usUnicodeScanCodeMap.Put('2', ScanCodesUtil.SCAN_2);
            usUnicodeScanCodeMap.Put('3', ScanCodesUtil.SCAN_3);
            usUnicodeScanCodeMap.Put('4', ScanCodesUtil.SCAN_4);
            usUnicodeScanCodeMap.Put('5', ScanCodesUtil.SCAN_5);
            usUnicodeScanCodeMap.Put('6', ScanCodesUtil.SCAN_6);
            usUnicodeScanCodeMap.Put('7', ScanCodesUtil.SCAN_7);
            usUnicodeScanCodeMap.Put('8', ScanCodesUtil.SCAN_8);
            usUnicodeScanCodeMap.Put('9', ScanCodesUtil.SCAN_9);
            usUnicodeScanCodeMap.Put('0', ScanCodesUtil.SCAN_0);
            usUnicodeScanCodeMap.Put('-', ScanCodesUtil.SCAN_UNDERSCORE);
            usUnicodeScanCodeMap.Put('=', ScanCodesUtil.SCAN_EQUAL);

            // Only lowercase letters are stored. Uppercase letters reach these entries through the
            // fold in GetScanCode, so 'Q' and 'q' both give SCAN_Q.
            usUnicodeScanCodeMap.Put('q', ScanCodesUtil.SCAN_Q);
            usUnicodeScanCodeMap.Put('w', ScanCodesUtil.SCAN_W);
            usUnicodeScanCodeMap.Put('e', ScanCodesUtil.SCAN_E);
            usUnicodeScanCodeMap.Put('r', ScanCodesUtil.SCAN_R);
            usUnicodeScanCodeMap.Put('t', ScanCodesUtil.SCAN_T);
            usUnicodeScanCodeMap.Put('y', ScanCodesUtil.SCAN_Y);
            usUnicodeScanCodeMap.Put('u', ScanCodesUtil.SCAN_U);
            usUnicodeScanCodeMap.Put('i', ScanCodesUtil.SCAN_I);
            usUnicodeScanCodeMap.Put('o', ScanCodesUtil.SCAN_O);
            usUnicodeScanCodeMap.Put('p', ScanCodesUtil.SCAN_P);
            usUnicodeScanCodeMap.Put('[', ScanCodesUtil.SCAN_BRACKET_LEFT);
            usUnicodeScanCodeMap.Put(']', ScanCodesUtil.SCAN_BRACKET_RIGHT);
            usUnicodeScanCodeMap.Put('a', ScanCodesUtil.SCAN_A);
            usUnicodeScanCodeMap.Put('s', ScanCodesUtil.SCAN_S);
            usUnicodeScanCodeMap.Put('d', ScanCodesUtil.SCAN_D);
            usUnicodeScanCodeMap.Put('f', ScanCodesUtil.SCAN_F);
            usUnicodeScanCodeMap.Put('g', ScanCodesUtil.SCAN_G);
            usUnicodeScanCodeMap.Put('h', ScanCodesUtil.SCAN_H);
            usUnicodeScanCodeMap.Put('j', ScanCodesUtil.SCAN_J);
            usUnicodeScanCodeMap.Put('k', ScanCodesUtil.SCAN_K);
            usUnicodeScanCodeMap.Put('l', ScanCodesUtil.SCAN_L);
            usUnicodeScanCodeMap.Put(';', ScanCodesUtil.SCAN_SEMICOLON);
            usUnicodeScanCodeMap.Put('\'', ScanCodesUtil.SCAN_APOSTROPHE);
            // The shifted '|' further down points at this same SCAN_BACKSLASH.
            usUnicodeScanCodeMap.Put('\\', ScanCodesUtil.SCAN_BACKSLASH);
            usUnicodeScanCodeMap.Put('z', ScanCodesUtil.SCAN_Z);
            usUnicodeScanCodeMap.Put('x', ScanCodesUtil.SCAN_X);
            usUnicodeScanCodeMap.Put('c', ScanCodesUtil.SCAN_C);
            usUnicodeScanCodeMap.Put('v', ScanCodesUtil.SCAN_V);
            usUnicodeScanCodeMap.Put('b', ScanCodesUtil.SCAN_B);
            usUnicodeScanCodeMap.Put('n', ScanCodesUtil.SCAN_N);
            usUnicodeScanCodeMap.Put('m', ScanCodesUtil.SCAN_M);
            usUnicodeScanCodeMap.Put(',', ScanCodesUtil.SCAN_COMMA);
            usUnicodeScanCodeMap.Put('.', ScanCodesUtil.SCAN_PERIOD);
            usUnicodeScanCodeMap.Put('/', ScanCodesUtil.SCAN_SLASH);

            // bottom part
            usUnicodeScanCodeMap.Put(0x7e, ScanCodesUtil.SCAN_QUOTELEFT);
            // Each shifted character maps to the scan code of the key it shares with an unshifted
            // character, so '!' and '1' both give SCAN_1. The scan code alone does not tell them
            // apart.
            usUnicodeScanCodeMap.Put('!', ScanCodesUtil.SCAN_1);
            // Here '@' is shifted '2' and '"' is shifted apostrophe, while UKKeyboard maps these
            // two characters the other way round.
            usUnicodeScanCodeMap.Put('@', ScanCodesUtil.SCAN_2);
            usUnicodeScanCodeMap.Put('#', ScanCodesUtil.SCAN_3);
            usUnicodeScanCodeMap.Put('$', ScanCodesUtil.SCAN_4);
            usUnicodeScanCodeMap.Put('%', ScanCodesUtil.SCAN_5);
            usUnicodeScanCodeMap.Put('^', ScanCodesUtil.SCAN_6);
            usUnicodeScanCodeMap.Put('&', ScanCodesUtil.SCAN_7);
            usUnicodeScanCodeMap.Put('*', ScanCodesUtil.SCAN_8);
            usUnicodeScanCodeMap.Put('(', ScanCodesUtil.SCAN_9);
            usUnicodeScanCodeMap.Put(')', ScanCodesUtil.SCAN_0);
            usUnicodeScanCodeMap.Put('_', ScanCodesUtil.SCAN_UNDERSCORE);
            usUnicodeScanCodeMap.Put('+', ScanCodesUtil.SCAN_EQUAL);
            usUnicodeScanCodeMap.Put('{', ScanCodesUtil.SCAN_BRACKET_LEFT);
            usUnicodeScanCodeMap.Put('}', ScanCodesUtil.SCAN_BRACKET_RIGHT);
            usUnicodeScanCodeMap.Put('|', ScanCodesUtil.SCAN_BACKSLASH);
            usUnicodeScanCodeMap.Put(':', ScanCodesUtil.SCAN_SEMICOLON);
            usUnicodeScanCodeMap.Put('"', ScanCodesUtil.SCAN_APOSTROPHE);
            usUnicodeScanCodeMap.Put('<', ScanCodesUtil.SCAN_COMMA);
            usUnicodeScanCodeMap.Put('>', ScanCodesUtil.SCAN_PERIOD);
            usUnicodeScanCodeMap.Put('?', ScanCodesUtil.SCAN_SLASH);
        }

        // dynamically resolve scancodes
        public static int GetScanCode(KeyEvent keyEvent)
        {
            //
            // scan code *only* is the thing that is dependent on CBW.
            //
            var unicodeChar = keyEvent.UnicodeChar;
            // Starting from the reported character means anything outside A to Z, including 0 for
            // a key with no character, is looked up unchanged.
            var shiftedUniCode = unicodeChar;

            // upper case to lower case conversion
            if (unicodeChar >= 'A' && unicodeChar <= 'Z')
            {
                // Uppercase ASCII is folded to lowercase, so for example 'M' (0x4D) becomes 0x6D,
                // 'm'.
                shiftedUniCode = unicodeChar - 'A' + 'a';
            }

            // This is 0 for characters outside the table. The switch below can still replace it.
            var scanCode = usUnicodeScanCodeMap.Get(shiftedUniCode);


            // dynamically resolve scancodes to handle numpad codes
            switch (keyEvent.KeyCode)
            {
                // Keypad keys are matched by key code after the lookup, so they win over the
                // table. For example, keypad '+' reports '+', which the table maps to SCAN_EQUAL
                // on the main row; returning here sends SCAN_NUM_ADD instead.
                case Keycode.NumpadAdd:
                    return ScanCodesUtil.SCAN_NUM_ADD;

                case Keycode.NumpadDivide:
                    return ScanCodesUtil.SCAN_NUM_DIVIDE;

                case Keycode.NumpadMultiply:
                    return ScanCodesUtil.SCAN_NUM_MUL;

                // No character that keypad Enter can report is in the table, so without this case
                // it would get the table's 0.
                case Keycode.NumpadEnter:
                    return ScanCodesUtil.SCAN_NUM_ENTER;

                // When keypad '.' reports '.', the table alone would give the main-row
                // SCAN_PERIOD.
                case Keycode.NumpadDot:
                    return ScanCodesUtil.SCAN_NUM_DOT;

                case Keycode.NumpadSubtract:
                    return ScanCodesUtil.SCAN_NUM_SUB;

                // Every other key, keypad digits included, returns the table value, which is 0
                // when the character is unmapped.
                default:
                    return scanCode;
            }
        }
    }
}
