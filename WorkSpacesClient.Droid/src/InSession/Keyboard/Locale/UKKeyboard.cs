/*
 * Translates a key event's Unicode character into a scan code through a static table filled once
 * by the static constructor. The table holds an unshifted group and a shifted group, and each
 * shifted character reuses the scan code of its unshifted partner, so many characters map to one
 * code. GetScanCode folds ASCII capitals to lowercase before the lookup. Any character missing
 * from the table gives 0. Two key positions use constants defined in this class rather than
 * ScanCodesUtil values.
 */
namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    using Android.Util;
    using Android.Views;

    public class UKKeyboard
    {
        /// <summary>
        /// Scan codes defined in this class for the '\\' and '|' key and for the '#' and '~' key,
        /// used in the table instead of ScanCodesUtil values.
        /// </summary>
        public static readonly int SCAN_BACK_SLASH = 0x56;

        public static readonly int SCAN_POUND = 0x2b;
        /// <summary>
        /// Maps character code to scan code. It is written only by the static constructor and read
        /// by GetScanCode.
        /// </summary>
        private static SparseIntArray ukUnicodeScanCodeMap;

        /// <summary>
        /// Runs once, before the class is first used, so the table is complete for every
        /// GetScanCode call.
        /// </summary>
        static UKKeyboard()
        {
            // from ScanCodes.h
            ukUnicodeScanCodeMap = new SparseIntArray();
            ukUnicodeScanCodeMap.Put('`', ScanCodesUtil.SCAN_QUOTELEFT);
            ukUnicodeScanCodeMap.Put('1', ScanCodesUtil.SCAN_1);
            ukUnicodeScanCodeMap.Put('2', ScanCodesUtil.SCAN_2);
            ukUnicodeScanCodeMap.Put('3', ScanCodesUtil.SCAN_3);
            ukUnicodeScanCodeMap.Put('4', ScanCodesUtil.SCAN_4);
            ukUnicodeScanCodeMap.Put('5', ScanCodesUtil.SCAN_5);
            ukUnicodeScanCodeMap.Put('6', ScanCodesUtil.SCAN_6);
            ukUnicodeScanCodeMap.Put('7', ScanCodesUtil.SCAN_7);
            ukUnicodeScanCodeMap.Put('8', ScanCodesUtil.SCAN_8);
            ukUnicodeScanCodeMap.Put('9', ScanCodesUtil.SCAN_9);
            ukUnicodeScanCodeMap.Put('0', ScanCodesUtil.SCAN_0);
            ukUnicodeScanCodeMap.Put('-', ScanCodesUtil.SCAN_UNDERSCORE);
            ukUnicodeScanCodeMap.Put('=', ScanCodesUtil.SCAN_EQUAL);

            ukUnicodeScanCodeMap.Put('q', ScanCodesUtil.SCAN_Q);
            ukUnicodeScanCodeMap.Put('w', ScanCodesUtil.SCAN_W);
            ukUnicodeScanCodeMap.Put('e', ScanCodesUtil.SCAN_E);
            ukUnicodeScanCodeMap.Put('r', ScanCodesUtil.SCAN_R);
            ukUnicodeScanCodeMap.Put('t', ScanCodesUtil.SCAN_T);
            ukUnicodeScanCodeMap.Put('y', ScanCodesUtil.SCAN_Y);
            ukUnicodeScanCodeMap.Put('u', ScanCodesUtil.SCAN_U);
            ukUnicodeScanCodeMap.Put('i', ScanCodesUtil.SCAN_I);
            ukUnicodeScanCodeMap.Put('o', ScanCodesUtil.SCAN_O);
            ukUnicodeScanCodeMap.Put('p', ScanCodesUtil.SCAN_P);
            ukUnicodeScanCodeMap.Put('[', ScanCodesUtil.SCAN_BRACKET_LEFT);
            ukUnicodeScanCodeMap.Put(']', ScanCodesUtil.SCAN_BRACKET_RIGHT);

            ukUnicodeScanCodeMap.Put('a', ScanCodesUtil.SCAN_A);
            ukUnicodeScanCodeMap.Put('s', ScanCodesUtil.SCAN_S);
            ukUnicodeScanCodeMap.Put('d', ScanCodesUtil.SCAN_D);
            ukUnicodeScanCodeMap.Put('f', ScanCodesUtil.SCAN_F);
            ukUnicodeScanCodeMap.Put('g', ScanCodesUtil.SCAN_G);
            ukUnicodeScanCodeMap.Put('h', ScanCodesUtil.SCAN_H);
            ukUnicodeScanCodeMap.Put('j', ScanCodesUtil.SCAN_J);
            ukUnicodeScanCodeMap.Put('k', ScanCodesUtil.SCAN_K);
            ukUnicodeScanCodeMap.Put('l', ScanCodesUtil.SCAN_L);
            ukUnicodeScanCodeMap.Put(';', ScanCodesUtil.SCAN_SEMICOLON);
            ukUnicodeScanCodeMap.Put('\'', ScanCodesUtil.SCAN_APOSTROPHE);
            // '#' and '~' (in the shifted group) share SCAN_POUND, and '\\' and '|' share
            // SCAN_BACK_SLASH. Each pair is entered as the unshifted and shifted character of one
            // key.
            ukUnicodeScanCodeMap.Put('#', SCAN_POUND);

            ukUnicodeScanCodeMap.Put('\\', SCAN_BACK_SLASH);
            ukUnicodeScanCodeMap.Put('z', ScanCodesUtil.SCAN_BACKSLASH);
            ukUnicodeScanCodeMap.Put('z', ScanCodesUtil.SCAN_Z);
            ukUnicodeScanCodeMap.Put('x', ScanCodesUtil.SCAN_X);
            ukUnicodeScanCodeMap.Put('c', ScanCodesUtil.SCAN_C);
            ukUnicodeScanCodeMap.Put('v', ScanCodesUtil.SCAN_V);
            ukUnicodeScanCodeMap.Put('b', ScanCodesUtil.SCAN_B);
            ukUnicodeScanCodeMap.Put('n', ScanCodesUtil.SCAN_N);
            ukUnicodeScanCodeMap.Put('m', ScanCodesUtil.SCAN_M);
            ukUnicodeScanCodeMap.Put(',', ScanCodesUtil.SCAN_COMMA);
            ukUnicodeScanCodeMap.Put('.', ScanCodesUtil.SCAN_PERIOD);
            ukUnicodeScanCodeMap.Put('/', ScanCodesUtil.SCAN_SLASH);

            // bottom part
            ukUnicodeScanCodeMap.Put(0xac, ScanCodesUtil.SCAN_QUOTELEFT);
            // Shifted group: each character takes the scan code of its unshifted partner. So '!'
            // and '1' both return SCAN_1, and '?' and '/' both return SCAN_SLASH, which means
            // GetScanCode returns the same value for both members of a pair.
            ukUnicodeScanCodeMap.Put('!', ScanCodesUtil.SCAN_1);
            ukUnicodeScanCodeMap.Put('"', ScanCodesUtil.SCAN_2);
            ukUnicodeScanCodeMap.Put(0xa3, ScanCodesUtil.SCAN_3);
            ukUnicodeScanCodeMap.Put('$', ScanCodesUtil.SCAN_4);
            ukUnicodeScanCodeMap.Put('%', ScanCodesUtil.SCAN_5);
            ukUnicodeScanCodeMap.Put('^', ScanCodesUtil.SCAN_6);
            ukUnicodeScanCodeMap.Put('&', ScanCodesUtil.SCAN_7);
            ukUnicodeScanCodeMap.Put('*', ScanCodesUtil.SCAN_8);
            ukUnicodeScanCodeMap.Put('(', ScanCodesUtil.SCAN_9);
            ukUnicodeScanCodeMap.Put(')', ScanCodesUtil.SCAN_0);
            ukUnicodeScanCodeMap.Put('_', ScanCodesUtil.SCAN_UNDERSCORE);
            ukUnicodeScanCodeMap.Put('+', ScanCodesUtil.SCAN_EQUAL);
            ukUnicodeScanCodeMap.Put('{', ScanCodesUtil.SCAN_BRACKET_LEFT);
            ukUnicodeScanCodeMap.Put('}', ScanCodesUtil.SCAN_BRACKET_RIGHT);

            ukUnicodeScanCodeMap.Put(':', ScanCodesUtil.SCAN_SEMICOLON);
            ukUnicodeScanCodeMap.Put('@', ScanCodesUtil.SCAN_APOSTROPHE);
            ukUnicodeScanCodeMap.Put('~', SCAN_POUND);
            ukUnicodeScanCodeMap.Put('|', SCAN_BACK_SLASH);

            ukUnicodeScanCodeMap.Put('<', ScanCodesUtil.SCAN_COMMA);
            ukUnicodeScanCodeMap.Put('>', ScanCodesUtil.SCAN_PERIOD);
            ukUnicodeScanCodeMap.Put('?', ScanCodesUtil.SCAN_SLASH);
        }

        // dynamically resolve scancodes
        public static int GetScanCode(KeyEvent keyEvent)
        {
            //
            // scan code *only* is the thing that is dependent on CBW.
            //
            var unicodeChar = keyEvent.UnicodeChar;
            var shiftedUniCode = unicodeChar;

            // upper case to lower case conversion
            if (unicodeChar >= 'A' && unicodeChar <= 'Z')
            {
                // Only ASCII capitals are folded. For example, 'M' (77) minus 65 plus 97 gives
                // 109, which is 'm' and maps to SCAN_M. Lowercase letters and symbols are looked
                // up unchanged.
                shiftedUniCode = unicodeChar - 'A' + 'a';
            }

            // Get returns 0 for any character in neither group, including a UnicodeChar of 0 from
            // a key that produces no character. That 0 is passed to the caller as the scan code.
            var scanCode = ukUnicodeScanCodeMap.Get(shiftedUniCode);
            return scanCode;
        }
    }
}
