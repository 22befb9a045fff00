/*
 * Turns the character an Android key event reports into the PC scan code of the key that makes it
 * on a German layout. The static constructor first sets twelve layout-specific scan codes, then
 * fills one shared table from character code to scan code with both unshifted and shifted
 * characters. GetScanCode folds capitals and capital umlauts to lower case and reads that table,
 * giving 0 for anything not listed.
 */
using Android.Views;
using Android.Util;

namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    /// <summary>
    /// Maps characters typed on a German layout to PC scan codes by the key that produces them.
    /// </summary>
    public class GermanKeyboard
    {
        /// <summary>
        /// Scan codes for keys whose German position does not match a ScanCodesUtil name; they are
        /// public and set once in the static constructor.
        /// </summary>
        public static readonly int SCAN_Z;
        public static readonly int SCAN_Y;
        public static readonly int SCAN_CARET;
        public static readonly int SCAN_DOUBLE_S;
        public static readonly int SCAN_PRIME;
        public static readonly int SCAN_UMLAUTED_U;
        public static readonly int SCAN_UMLAUTED_PLUS;
        public static readonly int SCAN_UMLAUTED_O;
        public static readonly int SCAN_UMLAUTED_A;
        public static readonly int SCAN_POUND;
        public static readonly int SCAN_UNDERSCORE;
        public static readonly int SCAN_LESS_THAN;

        /// <summary>
        /// Shared character-to-scan-code table; each character is put once, so no entry overwrites
        /// another.
        /// </summary>
        private static SparseIntArray deUnicodeScanCodeMap;

        static GermanKeyboard()
        {
            // These are the German keys whose scan codes differ from the names in ScanCodesUtil,
            // such as Z and Y being swapped.
            SCAN_Z = 21;
            // All twelve constants must be assigned before the Puts below, which copy their
            // current values; a constant still unassigned would be stored as 0.
            SCAN_Y = 44;
            SCAN_CARET = 41;
            SCAN_DOUBLE_S = 12;
            SCAN_PRIME = 13;
            SCAN_UMLAUTED_U = 26;
            SCAN_UMLAUTED_PLUS = 27;
            SCAN_UMLAUTED_O = 39;
            SCAN_UMLAUTED_A = 40;
            SCAN_POUND = 43;
            SCAN_UNDERSCORE = 53;
            SCAN_LESS_THAN = 86;
            deUnicodeScanCodeMap = new SparseIntArray();

            deUnicodeScanCodeMap.Put(94, SCAN_CARET);
            deUnicodeScanCodeMap.Put(49, ScanCodesUtil.SCAN_1);
            deUnicodeScanCodeMap.Put(50, ScanCodesUtil.SCAN_2);
            deUnicodeScanCodeMap.Put(51, ScanCodesUtil.SCAN_3);
            deUnicodeScanCodeMap.Put(52, ScanCodesUtil.SCAN_4);
            deUnicodeScanCodeMap.Put(53, ScanCodesUtil.SCAN_5);
            deUnicodeScanCodeMap.Put(54, ScanCodesUtil.SCAN_6);
            deUnicodeScanCodeMap.Put(55, ScanCodesUtil.SCAN_7);
            deUnicodeScanCodeMap.Put(56, ScanCodesUtil.SCAN_8);
            deUnicodeScanCodeMap.Put(57, ScanCodesUtil.SCAN_9);
            deUnicodeScanCodeMap.Put(48, ScanCodesUtil.SCAN_0);
            deUnicodeScanCodeMap.Put(223, SCAN_DOUBLE_S);
            deUnicodeScanCodeMap.Put(180, SCAN_PRIME);
            deUnicodeScanCodeMap.Put(113, ScanCodesUtil.SCAN_Q);
            deUnicodeScanCodeMap.Put(119, ScanCodesUtil.SCAN_W);
            deUnicodeScanCodeMap.Put(101, ScanCodesUtil.SCAN_E);
            deUnicodeScanCodeMap.Put(114, ScanCodesUtil.SCAN_R);
            deUnicodeScanCodeMap.Put(116, ScanCodesUtil.SCAN_T);
            // 122 (z) is stored with SCAN_Z, 21, rather than ScanCodesUtil.SCAN_Z, and 121 (y)
            // further down with SCAN_Y, 44.
            deUnicodeScanCodeMap.Put(122, SCAN_Z);
            deUnicodeScanCodeMap.Put(117, ScanCodesUtil.SCAN_U);
            deUnicodeScanCodeMap.Put(105, ScanCodesUtil.SCAN_I);
            deUnicodeScanCodeMap.Put(111, ScanCodesUtil.SCAN_O);
            deUnicodeScanCodeMap.Put(112, ScanCodesUtil.SCAN_P);
            // The lower-case umlauts 252, 246 and 228 are the targets of GetScanCode's folding of
            // 220, 214 and 196; without these entries the capitals would give 0.
            deUnicodeScanCodeMap.Put(252, SCAN_UMLAUTED_U);
            // 43 is +; its shifted form 42 further down shares SCAN_UMLAUTED_PLUS.
            deUnicodeScanCodeMap.Put(43, SCAN_UMLAUTED_PLUS);
            deUnicodeScanCodeMap.Put(97, ScanCodesUtil.SCAN_A);
            deUnicodeScanCodeMap.Put(115, ScanCodesUtil.SCAN_S);
            deUnicodeScanCodeMap.Put(100, ScanCodesUtil.SCAN_D);
            deUnicodeScanCodeMap.Put(102, ScanCodesUtil.SCAN_F);
            deUnicodeScanCodeMap.Put(103, ScanCodesUtil.SCAN_G);
            deUnicodeScanCodeMap.Put(104, ScanCodesUtil.SCAN_H);
            deUnicodeScanCodeMap.Put(106, ScanCodesUtil.SCAN_J);
            deUnicodeScanCodeMap.Put(107, ScanCodesUtil.SCAN_K);
            deUnicodeScanCodeMap.Put(108, ScanCodesUtil.SCAN_L);
            deUnicodeScanCodeMap.Put(246, SCAN_UMLAUTED_O);
            deUnicodeScanCodeMap.Put(228, SCAN_UMLAUTED_A);
            deUnicodeScanCodeMap.Put(35, SCAN_POUND);
            deUnicodeScanCodeMap.Put(60, SCAN_LESS_THAN);
            deUnicodeScanCodeMap.Put(121, SCAN_Y);
            deUnicodeScanCodeMap.Put(120, ScanCodesUtil.SCAN_X);
            deUnicodeScanCodeMap.Put(99, ScanCodesUtil.SCAN_C);
            deUnicodeScanCodeMap.Put(118, ScanCodesUtil.SCAN_V);
            deUnicodeScanCodeMap.Put(98, ScanCodesUtil.SCAN_B);
            deUnicodeScanCodeMap.Put(110, ScanCodesUtil.SCAN_N);
            deUnicodeScanCodeMap.Put(109, ScanCodesUtil.SCAN_M);
            deUnicodeScanCodeMap.Put(44, ScanCodesUtil.SCAN_COMMA);
            deUnicodeScanCodeMap.Put(46, ScanCodesUtil.SCAN_PERIOD);
            deUnicodeScanCodeMap.Put(45, SCAN_UNDERSCORE);
            // 94 and 176 are two characters that share SCAN_CARET.
            deUnicodeScanCodeMap.Put(176, SCAN_CARET);
            // Shifted characters reuse the scan code of their unshifted key, e.g. 33 and 49 both
            // give SCAN_1.
            deUnicodeScanCodeMap.Put(33, ScanCodesUtil.SCAN_1);
            deUnicodeScanCodeMap.Put(34, ScanCodesUtil.SCAN_2);
            deUnicodeScanCodeMap.Put(167, ScanCodesUtil.SCAN_3);
            deUnicodeScanCodeMap.Put(36, ScanCodesUtil.SCAN_4);
            deUnicodeScanCodeMap.Put(37, ScanCodesUtil.SCAN_5);
            deUnicodeScanCodeMap.Put(38, ScanCodesUtil.SCAN_6);
            deUnicodeScanCodeMap.Put(47, ScanCodesUtil.SCAN_7);
            deUnicodeScanCodeMap.Put(40, ScanCodesUtil.SCAN_8);
            deUnicodeScanCodeMap.Put(41, ScanCodesUtil.SCAN_9);
            deUnicodeScanCodeMap.Put(61, ScanCodesUtil.SCAN_0);
            // The shifted number row does not follow the digits one to one: 40 gives SCAN_8, 41
            // gives SCAN_9, 61 gives SCAN_0, and 63 shares SCAN_DOUBLE_S with 223.
            deUnicodeScanCodeMap.Put(63, SCAN_DOUBLE_S);
            deUnicodeScanCodeMap.Put(96, SCAN_PRIME);
            deUnicodeScanCodeMap.Put(42, SCAN_UMLAUTED_PLUS);
            deUnicodeScanCodeMap.Put(39, SCAN_POUND);
            deUnicodeScanCodeMap.Put(62, SCAN_LESS_THAN);
            deUnicodeScanCodeMap.Put(59, ScanCodesUtil.SCAN_COMMA);
            deUnicodeScanCodeMap.Put(58, ScanCodesUtil.SCAN_PERIOD);
            deUnicodeScanCodeMap.Put(95, SCAN_UNDERSCORE);
        }

        /// <summary>
        /// Capital letters and the capital umlauts 196, 214 and 220 are folded to lower case by
        /// adding 32, e.g. 214 gives 246.
        /// </summary>
        public static int GetScanCode(KeyEvent keyEvent)
        {
            // UnicodeChar already includes Shift held with the event, so a shifted 1 arrives as 33
            // and is found through its own entry; a key that makes no character gives 0, which has
            // no entry.
            int i = keyEvent.UnicodeChar;
            int unicodeChar = i;
            // && binds tighter than ||, so this is the range 65 to 90 or one of the three capital
            // umlauts; every other character is looked up unchanged.
            if (i >= 65 && i <= 90 || i == 196 || i == 214 || i == 220)
            {
                // Worked: 196 - 65 + 97 = 228 and 220 gives 252, both listed; 90 gives 122, the
                // entry stored with SCAN_Z.
                unicodeChar = i - 65 + 97;
            }
            // A character not in the map gives 0.
            return GermanKeyboard.deUnicodeScanCodeMap.Get(unicodeChar);
        }
    }
}
