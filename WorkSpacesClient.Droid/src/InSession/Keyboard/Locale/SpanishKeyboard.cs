/*
 * Resolves a key event to a scan code in two steps: a lookup of its Unicode character in a static
 * table, then a keycode switch that overrides that lookup for six numpad keys. The static
 * constructor fills the table in three groups: unshifted characters, their shifted partners and a
 * third level. Characters on the same physical key share one scan code. GetScanCode lowercases
 * ASCII capitals and two accented capitals before the lookup. A character absent from the table
 * gives 0 unless one of the numpad cases applies.
 */
namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    using Android.Util;
    using Android.Views;
    public class SpanishKeyboard
    {
        // from ScanCodes.h
        public static readonly int SCAN_ORDINAL = 0x29;

        public static readonly int SCAN_APOSTROPHE = 0x0c; // scan 12

        public static readonly int SCAN_EXCLAMATION = 0x0d; // scan 13

        public static readonly int SCAN_BACKTICK = 0x1a; // scan 26

        public static readonly int SCAN_PLUS = 0x1b; // scan 27

        public static readonly int SCAN_ENE = 0x27; // scan 39

        public static readonly int SCAN_ACCENT = 0x28; // scan 40

        public static readonly int SCAN_CEDILLA = 0x2b; // scan 43

        public static readonly int SCAN_LESS_THAN = 0x56; // scan 86

        public static readonly int SCAN_HYPHEN = 0x35; // scan 53

        /// <summary>
        /// Returned only from the NumpadDivide case in GetScanCode; no entry in the character table
        /// holds this value.
        /// </summary>
        public static readonly int SCAN_NUM_DIVIDE = 0x135;

        /// <summary>
        /// Maps character code to scan code. It is filled once by the static constructor and only
        /// read by GetScanCode.
        /// </summary>
        private static SparseIntArray esUnicodeScanCodeMap;

        static SpanishKeyboard()
        {
            esUnicodeScanCodeMap = new SparseIntArray();

            // Numeric keys are character codes outside ASCII. The lookup compares them with
            // UnicodeChar exactly as it compares the char literals.
            esUnicodeScanCodeMap.Put(0xba, SCAN_ORDINAL); // scan 41 (186)
            esUnicodeScanCodeMap.Put('1', ScanCodesUtil.SCAN_1); // scan 2 (49)
            esUnicodeScanCodeMap.Put('2', ScanCodesUtil.SCAN_2); // scan 3 (50)
            esUnicodeScanCodeMap.Put('3', ScanCodesUtil.SCAN_3); // scan 4 (51)
            esUnicodeScanCodeMap.Put('4', ScanCodesUtil.SCAN_4); // scan 5 (52)
            esUnicodeScanCodeMap.Put('5', ScanCodesUtil.SCAN_5); // scan 6 (53)
            esUnicodeScanCodeMap.Put('6', ScanCodesUtil.SCAN_6); // scan 7 (54)
            esUnicodeScanCodeMap.Put('7', ScanCodesUtil.SCAN_7); // scan 8 (55)
            esUnicodeScanCodeMap.Put('8', ScanCodesUtil.SCAN_8); // scan 9 (56)
            esUnicodeScanCodeMap.Put('9', ScanCodesUtil.SCAN_9); // scan 10 (57)
            esUnicodeScanCodeMap.Put('0', ScanCodesUtil.SCAN_0); // scan 11 (48)
            esUnicodeScanCodeMap.Put('\'', SCAN_APOSTROPHE); // scan 12 (39)
            esUnicodeScanCodeMap.Put(0xa1, SCAN_EXCLAMATION); // scan 13 (161)

            // Letters are ok
            esUnicodeScanCodeMap.Put('q', ScanCodesUtil.SCAN_Q); // scan 16
            esUnicodeScanCodeMap.Put('w', ScanCodesUtil.SCAN_W); // scan 17
            esUnicodeScanCodeMap.Put('e', ScanCodesUtil.SCAN_E); // scan 18
            esUnicodeScanCodeMap.Put('r', ScanCodesUtil.SCAN_R); // scan 19
            esUnicodeScanCodeMap.Put('t', ScanCodesUtil.SCAN_T); // scan 20
            esUnicodeScanCodeMap.Put('y', ScanCodesUtil.SCAN_Y); // scan 21
            esUnicodeScanCodeMap.Put('u', ScanCodesUtil.SCAN_U); // scan 22
            esUnicodeScanCodeMap.Put('i', ScanCodesUtil.SCAN_I); // scan 23
            esUnicodeScanCodeMap.Put('o', ScanCodesUtil.SCAN_O); // scan 24
            esUnicodeScanCodeMap.Put('p', ScanCodesUtil.SCAN_P); // scan 25

            esUnicodeScanCodeMap.Put('`', SCAN_BACKTICK); // scan 26
            esUnicodeScanCodeMap.Put('+', SCAN_PLUS); // scan 27

            esUnicodeScanCodeMap.Put('a', ScanCodesUtil.SCAN_A); // scan 30
            esUnicodeScanCodeMap.Put('s', ScanCodesUtil.SCAN_S); // scan 31
            esUnicodeScanCodeMap.Put('d', ScanCodesUtil.SCAN_D); // scan 32
            esUnicodeScanCodeMap.Put('f', ScanCodesUtil.SCAN_F); // scan 33
            esUnicodeScanCodeMap.Put('g', ScanCodesUtil.SCAN_G); // scan 34
            esUnicodeScanCodeMap.Put('h', ScanCodesUtil.SCAN_H); // scan 35
            esUnicodeScanCodeMap.Put('j', ScanCodesUtil.SCAN_J); // scan 36
            esUnicodeScanCodeMap.Put('k', ScanCodesUtil.SCAN_K); // scan 37
            esUnicodeScanCodeMap.Put('l', ScanCodesUtil.SCAN_L); // scan 38
            // 0xf1 here and 0xd1 below both map to SCAN_ENE, and 0xe7 and 0xc7 both map to
            // SCAN_CEDILLA. This keeps the result the same whether or not GetScanCode folds those
            // two capitals first.
            esUnicodeScanCodeMap.Put(0xf1, SCAN_ENE); // scan 39 
            esUnicodeScanCodeMap.Put(0xb4, SCAN_ACCENT); // scan 40

            esUnicodeScanCodeMap.Put(0xe7, SCAN_CEDILLA); // scan 43
            esUnicodeScanCodeMap.Put('<', SCAN_LESS_THAN); // scan 86

            esUnicodeScanCodeMap.Put('z', ScanCodesUtil.SCAN_Z); // scan 44
            esUnicodeScanCodeMap.Put('x', ScanCodesUtil.SCAN_X); // scan 45
            esUnicodeScanCodeMap.Put('c', ScanCodesUtil.SCAN_C); // scan 46
            esUnicodeScanCodeMap.Put('v', ScanCodesUtil.SCAN_V); // scan 47
            esUnicodeScanCodeMap.Put('b', ScanCodesUtil.SCAN_B); // scan 48
            esUnicodeScanCodeMap.Put('n', ScanCodesUtil.SCAN_N); // scan 49
            esUnicodeScanCodeMap.Put('m', ScanCodesUtil.SCAN_M); // scan 50
            esUnicodeScanCodeMap.Put(',', ScanCodesUtil.SCAN_COMMA); // scan 51
            esUnicodeScanCodeMap.Put('.', ScanCodesUtil.SCAN_PERIOD); // scan 52
            esUnicodeScanCodeMap.Put('-', SCAN_HYPHEN); // scan 53

            // bottom part starts here
            esUnicodeScanCodeMap.Put(0xaa, SCAN_ORDINAL); // scan 41
            // Shifted characters reuse the scan code of the unshifted character on the same key,
            // so '!' and '1' both return SCAN_1. The table only maps from character to code, so
            // many characters can share one value.
            esUnicodeScanCodeMap.Put('!', ScanCodesUtil.SCAN_1); // scan 2
            esUnicodeScanCodeMap.Put('"', ScanCodesUtil.SCAN_2); // scan 3
            esUnicodeScanCodeMap.Put(0xb7, ScanCodesUtil.SCAN_3); // scan 4
            esUnicodeScanCodeMap.Put('$', ScanCodesUtil.SCAN_4); // scan 5
            esUnicodeScanCodeMap.Put('%', ScanCodesUtil.SCAN_5); // scan 6
            esUnicodeScanCodeMap.Put('&', ScanCodesUtil.SCAN_6); // scan 7
            esUnicodeScanCodeMap.Put('/', ScanCodesUtil.SCAN_7); // scan 8
            esUnicodeScanCodeMap.Put('(', ScanCodesUtil.SCAN_8); // scan 9
            esUnicodeScanCodeMap.Put(')', ScanCodesUtil.SCAN_9); // scan 10
            esUnicodeScanCodeMap.Put('=', ScanCodesUtil.SCAN_0); // scan 11

            esUnicodeScanCodeMap.Put('?', SCAN_APOSTROPHE); // scan 12
            esUnicodeScanCodeMap.Put(0xbf, SCAN_EXCLAMATION); // scan 13
            esUnicodeScanCodeMap.Put('^', SCAN_BACKTICK); // scan 26
            esUnicodeScanCodeMap.Put('*', SCAN_PLUS); // scan 27

            esUnicodeScanCodeMap.Put(0xd1, SCAN_ENE); // scan 39
            esUnicodeScanCodeMap.Put(0xa8, SCAN_ACCENT); // scan 40
            esUnicodeScanCodeMap.Put(0xc7, SCAN_CEDILLA); // scan 43
            esUnicodeScanCodeMap.Put('>', SCAN_LESS_THAN); // scan 86

            esUnicodeScanCodeMap.Put(';', ScanCodesUtil.SCAN_COMMA); // scan 51

            esUnicodeScanCodeMap.Put(':', ScanCodesUtil.SCAN_PERIOD); // scan 52
            esUnicodeScanCodeMap.Put('_', SCAN_HYPHEN); // scan 53
            // bottom part ends here

            // third level starts here
            esUnicodeScanCodeMap.Put('|', ScanCodesUtil.SCAN_1); // scan 2
            // Third-level characters again reuse existing scan codes. For example, '|' shares
            // SCAN_1 with '1' and '!', and '\\' shares SCAN_ORDINAL with both ordinal entries.
            esUnicodeScanCodeMap.Put('@', ScanCodesUtil.SCAN_2); // scan 3
            esUnicodeScanCodeMap.Put('#', ScanCodesUtil.SCAN_3); // scan 4
            esUnicodeScanCodeMap.Put('~', ScanCodesUtil.SCAN_4); // scan 5
            esUnicodeScanCodeMap.Put(0x20ac, ScanCodesUtil.SCAN_5); // scan 6
            esUnicodeScanCodeMap.Put(0xac, ScanCodesUtil.SCAN_6); // scan 7

            esUnicodeScanCodeMap.Put(0x20ac, ScanCodesUtil.SCAN_E); // scan 18
            esUnicodeScanCodeMap.Put('[', SCAN_BACKTICK); // scan 26
            esUnicodeScanCodeMap.Put(']', SCAN_PLUS); // scan 27
            esUnicodeScanCodeMap.Put('\\', SCAN_ORDINAL); // scan 41
            esUnicodeScanCodeMap.Put('{', SCAN_ACCENT); // scan 40
            // third level ends here
        }

        /// <summary>
        /// Get the scan code
        /// </summary>
        /// <param name="keyEvent"></param>
        /// <returns></returns>
        public static int GetScanCode(KeyEvent keyEvent)
        {
            //
            // scan code *only* is the thing that is dependent on CBW.
            //
            var unicodeChar = keyEvent.UnicodeChar;
            var shiftedUniCode = unicodeChar;

            // upper case to lower case conversion
            if (unicodeChar >= 'A' && unicodeChar <= 'Z' || unicodeChar == 0xd1 || unicodeChar == 0xc7)
            {
                // Reached for 'A' to 'Z' and for 0xd1 or 0xc7, since && binds tighter than || in
                // the condition. The arithmetic adds 32: 0xd1 (209) minus 65 plus 97 gives 241
                // (0xf1), which the table maps to SCAN_ENE, the same as 0xd1 itself. 'B' (66)
                // becomes 98, which is 'b' and maps to SCAN_B.
                shiftedUniCode = unicodeChar - 'A' + 'a';
            }

            // The lookup runs before the keycode switch, so its result is thrown away in the
            // numpad cases. Get returns 0 for any character that is not in the table.
            var scanCode = esUnicodeScanCodeMap.Get(shiftedUniCode);

            // dynamically resolve scancodes to handle numpad codes
            switch (keyEvent.KeyCode)
            {
                // Numpad operators are decided by keycode because their characters also sit on
                // main-block keys. By character, '/' from NumpadDivide would give SCAN_7, and '*'
                // from NumpadMultiply would give SCAN_PLUS.
                case Keycode.NumpadAdd:
                    return ScanCodesUtil.SCAN_NUM_ADD;

                case Keycode.NumpadDivide:
                    return SCAN_NUM_DIVIDE;

                case Keycode.NumpadMultiply:
                    return ScanCodesUtil.SCAN_NUM_MUL;

                case Keycode.NumpadEnter:
                    return ScanCodesUtil.SCAN_NUM_ENTER;

                // By character, a '.' from NumpadDot would resolve to SCAN_PERIOD from the main
                // block.
                case Keycode.NumpadDot:
                    return ScanCodesUtil.SCAN_NUM_DOT;

                // By character, '-' would resolve to SCAN_HYPHEN.
                case Keycode.NumpadSubtract:
                    return ScanCodesUtil.SCAN_NUM_SUB;

                // Every other keycode uses the result of the character table, which is 0 for
                // characters the table does not contain.
                default:
                    return scanCode;
            }
        }
    }
}
