/*
 * Turns the character an Android key event reports into the PC scan code of the key that makes it
 * on a French-Canadian layout. The static constructor sets three layout-specific scan codes and
 * then fills one shared table from character code to scan code. GetScanCode folds capitals to
 * lower case and reads that table, so only lower-case letters and the other listed characters need
 * entries.
 */
using Android.Util;
using Android.Views;

namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    /// <summary>
    /// Maps characters typed on a French-Canadian layout to PC scan codes by the key that produces
    /// them.
    /// </summary>
    public class FrenchCanadianKeyboard
    {
        /// <summary>
        /// Scan codes that ScanCodesUtil does not supply for this layout; they are public and are
        /// set only in the static constructor.
        /// </summary>
        public static readonly int SCAN_POUND;
        public static readonly int SCAN_ACCENTUATED_E;
        public static readonly int SCAN_LESS_THAN;

        /// <summary>
        /// Character code to scan code, filled once in the static constructor and only read
        /// afterwards; no character is put twice, so no entry overwrites another.
        /// </summary>
        private static SparseIntArray frUnicodeScanCodeMap;

        static FrenchCanadianKeyboard()
        {
            // These assignments must come before the Puts below, which copy the constants' current
            // values; an unassigned readonly int would be stored as 0.
            SCAN_POUND = 41;
            SCAN_ACCENTUATED_E = 53;
            SCAN_LESS_THAN = 43;

            frUnicodeScanCodeMap = new SparseIntArray();

            // Unshifted and shifted characters of the same key map to the same scan code.
            frUnicodeScanCodeMap.Put(35, SCAN_POUND);
            frUnicodeScanCodeMap.Put(49, ScanCodesUtil.SCAN_1);
            frUnicodeScanCodeMap.Put(50, ScanCodesUtil.SCAN_2);
            frUnicodeScanCodeMap.Put(51, ScanCodesUtil.SCAN_3);
            frUnicodeScanCodeMap.Put(52, ScanCodesUtil.SCAN_4);
            frUnicodeScanCodeMap.Put(53, ScanCodesUtil.SCAN_5);
            frUnicodeScanCodeMap.Put(54, ScanCodesUtil.SCAN_6);
            frUnicodeScanCodeMap.Put(55, ScanCodesUtil.SCAN_7);
            frUnicodeScanCodeMap.Put(56, ScanCodesUtil.SCAN_8);
            frUnicodeScanCodeMap.Put(57, ScanCodesUtil.SCAN_9);
            frUnicodeScanCodeMap.Put(48, ScanCodesUtil.SCAN_0);
            frUnicodeScanCodeMap.Put(45, ScanCodesUtil.SCAN_UNDERSCORE);
            frUnicodeScanCodeMap.Put(61, ScanCodesUtil.SCAN_EQUAL);
            // Only lower-case letters 97 to 122 are listed, because GetScanCode turns capitals 65
            // to 90 into these codes before the lookup.
            frUnicodeScanCodeMap.Put(113, ScanCodesUtil.SCAN_Q);
            frUnicodeScanCodeMap.Put(119, ScanCodesUtil.SCAN_W);
            frUnicodeScanCodeMap.Put(101, ScanCodesUtil.SCAN_E);
            frUnicodeScanCodeMap.Put(114, ScanCodesUtil.SCAN_R);
            frUnicodeScanCodeMap.Put(116, ScanCodesUtil.SCAN_T);
            frUnicodeScanCodeMap.Put(121, ScanCodesUtil.SCAN_Y);
            frUnicodeScanCodeMap.Put(117, ScanCodesUtil.SCAN_U);
            frUnicodeScanCodeMap.Put(105, ScanCodesUtil.SCAN_I);
            frUnicodeScanCodeMap.Put(111, ScanCodesUtil.SCAN_O);
            frUnicodeScanCodeMap.Put(112, ScanCodesUtil.SCAN_P);
            frUnicodeScanCodeMap.Put(94, ScanCodesUtil.SCAN_BRACKET_LEFT);
            frUnicodeScanCodeMap.Put(184, ScanCodesUtil.SCAN_BRACKET_RIGHT);
            frUnicodeScanCodeMap.Put(97, ScanCodesUtil.SCAN_A);
            frUnicodeScanCodeMap.Put(115, ScanCodesUtil.SCAN_S);
            frUnicodeScanCodeMap.Put(100, ScanCodesUtil.SCAN_D);
            frUnicodeScanCodeMap.Put(102, ScanCodesUtil.SCAN_F);
            frUnicodeScanCodeMap.Put(103, ScanCodesUtil.SCAN_G);
            frUnicodeScanCodeMap.Put(104, ScanCodesUtil.SCAN_H);
            frUnicodeScanCodeMap.Put(106, ScanCodesUtil.SCAN_J);
            frUnicodeScanCodeMap.Put(107, ScanCodesUtil.SCAN_K);
            frUnicodeScanCodeMap.Put(108, ScanCodesUtil.SCAN_L);
            frUnicodeScanCodeMap.Put(59, ScanCodesUtil.SCAN_SEMICOLON);
            frUnicodeScanCodeMap.Put(96, ScanCodesUtil.SCAN_QUOTELEFT);
            frUnicodeScanCodeMap.Put(60, SCAN_LESS_THAN);
            frUnicodeScanCodeMap.Put(122, ScanCodesUtil.SCAN_Z);
            frUnicodeScanCodeMap.Put(120, ScanCodesUtil.SCAN_X);
            frUnicodeScanCodeMap.Put(99, ScanCodesUtil.SCAN_C);
            frUnicodeScanCodeMap.Put(118, ScanCodesUtil.SCAN_V);
            frUnicodeScanCodeMap.Put(98, ScanCodesUtil.SCAN_B);
            frUnicodeScanCodeMap.Put(110, ScanCodesUtil.SCAN_N);
            frUnicodeScanCodeMap.Put(109, ScanCodesUtil.SCAN_M);
            frUnicodeScanCodeMap.Put(44, ScanCodesUtil.SCAN_COMMA);
            // The period is character 46.
            frUnicodeScanCodeMap.Put(46, ScanCodesUtil.SCAN_PERIOD);
            // 233 is é; GetScanCode folds É (201) onto this entry, so both cases give
            // SCAN_ACCENTUATED_E.
            frUnicodeScanCodeMap.Put(233, SCAN_ACCENTUATED_E);
            frUnicodeScanCodeMap.Put(124, SCAN_POUND);
            frUnicodeScanCodeMap.Put(33, ScanCodesUtil.SCAN_1);
            // Both 64 and 34 give SCAN_2, so the table keeps only the key and not which character
            // or modifier produced it.
            frUnicodeScanCodeMap.Put(64, ScanCodesUtil.SCAN_2);
            frUnicodeScanCodeMap.Put(34, ScanCodesUtil.SCAN_2);
            frUnicodeScanCodeMap.Put(47, ScanCodesUtil.SCAN_3);
            frUnicodeScanCodeMap.Put(36, ScanCodesUtil.SCAN_4);
            frUnicodeScanCodeMap.Put(37, ScanCodesUtil.SCAN_5);
            frUnicodeScanCodeMap.Put(63, ScanCodesUtil.SCAN_6);
            frUnicodeScanCodeMap.Put(38, ScanCodesUtil.SCAN_7);
            frUnicodeScanCodeMap.Put(42, ScanCodesUtil.SCAN_8);
            frUnicodeScanCodeMap.Put(40, ScanCodesUtil.SCAN_9);
            frUnicodeScanCodeMap.Put(41, ScanCodesUtil.SCAN_0);
            frUnicodeScanCodeMap.Put(95, ScanCodesUtil.SCAN_UNDERSCORE);
            frUnicodeScanCodeMap.Put(43, ScanCodesUtil.SCAN_EQUAL);
            frUnicodeScanCodeMap.Put(168, ScanCodesUtil.SCAN_BRACKET_RIGHT);
            frUnicodeScanCodeMap.Put(58, ScanCodesUtil.SCAN_SEMICOLON);
            frUnicodeScanCodeMap.Put(62, SCAN_LESS_THAN);
            frUnicodeScanCodeMap.Put(39, ScanCodesUtil.SCAN_COMMA);
            frUnicodeScanCodeMap.Put(180, SCAN_ACCENTUATED_E);
        }

        /// <summary>
        /// Upper-case A-Z is folded to lower case by adding 32, e.g. 69 gives 101; 201 becomes 233
        /// the same way.
        /// </summary>
        public static int GetScanCode(KeyEvent keyEvent)
        {
            // UnicodeChar already includes Shift held with the event, so shifted characters arrive
            // as their own codes and need their own entries; a key that makes no character gives
            // 0, which has no entry.
            int i = keyEvent.UnicodeChar;
            // Starts as the raw value, so characters outside the folded set are looked up
            // unchanged and give 0 unless listed.
            int unicodeChar = i;
            // && binds tighter than ||, so this is the range 65 to 90 or the single value 201.
            if (i >= 65 && i <= 90 || i == 201)
            {
                unicodeChar = i - 65 + 97;
            }
            // A character not in the map gives 0.
            return FrenchCanadianKeyboard.frUnicodeScanCodeMap.Get(unicodeChar);
        }
    }
}
