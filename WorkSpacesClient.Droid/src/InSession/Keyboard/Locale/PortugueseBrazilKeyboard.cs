/*
 * Translates a key event's Unicode character into a scan code by looking it up in a static table.
 * The static constructor fills that table once with the ten digits and the 26 lowercase letters.
 * GetScanCode folds ASCII capitals to lowercase before the lookup, so a shifted letter resolves
 * through its lowercase entry. Every other character, including punctuation and accented letters,
 * is absent from the table and comes back as 0.
 */
namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    using Android.Util;
    using Android.Views;
    /**
     * Re-maps Unicode characters coming from android to scancodes for PT-BR, Brazil (ABNT2).
     */
    public class PortugueseBrazilKeyboard
    {
        /// <summary>
        /// Keyed by character code, with scan codes as values. It is written only by the static
        /// constructor, and GetScanCode only reads it.
        /// </summary>
        private static SparseIntArray ptUnicodeScanCodeMap;

        static PortugueseBrazilKeyboard()
        {
            // The static constructor runs once before the class is first used, so the table is
            // complete before any GetScanCode call can read it.
            ptUnicodeScanCodeMap = new SparseIntArray();

            // Numbers are ok.
            ptUnicodeScanCodeMap.Put('1', ScanCodesUtil.SCAN_1);
            ptUnicodeScanCodeMap.Put('2', ScanCodesUtil.SCAN_2);
            ptUnicodeScanCodeMap.Put('3', ScanCodesUtil.SCAN_3);
            ptUnicodeScanCodeMap.Put('4', ScanCodesUtil.SCAN_4);
            ptUnicodeScanCodeMap.Put('5', ScanCodesUtil.SCAN_5);
            ptUnicodeScanCodeMap.Put('6', ScanCodesUtil.SCAN_6);
            ptUnicodeScanCodeMap.Put('7', ScanCodesUtil.SCAN_7);
            ptUnicodeScanCodeMap.Put('8', ScanCodesUtil.SCAN_8);
            ptUnicodeScanCodeMap.Put('9', ScanCodesUtil.SCAN_9);
            ptUnicodeScanCodeMap.Put('0', ScanCodesUtil.SCAN_0);

            //Letters are ok
            ptUnicodeScanCodeMap.Put('q', ScanCodesUtil.SCAN_Q);
            ptUnicodeScanCodeMap.Put('w', ScanCodesUtil.SCAN_W);
            ptUnicodeScanCodeMap.Put('e', ScanCodesUtil.SCAN_E);
            ptUnicodeScanCodeMap.Put('r', ScanCodesUtil.SCAN_R);
            ptUnicodeScanCodeMap.Put('t', ScanCodesUtil.SCAN_T);
            ptUnicodeScanCodeMap.Put('y', ScanCodesUtil.SCAN_Y);
            ptUnicodeScanCodeMap.Put('u', ScanCodesUtil.SCAN_U);
            ptUnicodeScanCodeMap.Put('i', ScanCodesUtil.SCAN_I);
            ptUnicodeScanCodeMap.Put('o', ScanCodesUtil.SCAN_O);
            ptUnicodeScanCodeMap.Put('p', ScanCodesUtil.SCAN_P);

            ptUnicodeScanCodeMap.Put('a', ScanCodesUtil.SCAN_A);
            ptUnicodeScanCodeMap.Put('s', ScanCodesUtil.SCAN_S);
            ptUnicodeScanCodeMap.Put('d', ScanCodesUtil.SCAN_D);
            ptUnicodeScanCodeMap.Put('f', ScanCodesUtil.SCAN_F);
            ptUnicodeScanCodeMap.Put('g', ScanCodesUtil.SCAN_G);
            ptUnicodeScanCodeMap.Put('h', ScanCodesUtil.SCAN_H);
            ptUnicodeScanCodeMap.Put('j', ScanCodesUtil.SCAN_J);
            ptUnicodeScanCodeMap.Put('k', ScanCodesUtil.SCAN_K);
            ptUnicodeScanCodeMap.Put('l', ScanCodesUtil.SCAN_L);

            ptUnicodeScanCodeMap.Put('z', ScanCodesUtil.SCAN_Z);
            ptUnicodeScanCodeMap.Put('x', ScanCodesUtil.SCAN_X);
            ptUnicodeScanCodeMap.Put('c', ScanCodesUtil.SCAN_C);
            ptUnicodeScanCodeMap.Put('v', ScanCodesUtil.SCAN_V);
            ptUnicodeScanCodeMap.Put('b', ScanCodesUtil.SCAN_B);
            ptUnicodeScanCodeMap.Put('n', ScanCodesUtil.SCAN_N);
            ptUnicodeScanCodeMap.Put('m', ScanCodesUtil.SCAN_M);
        }

        // dynamically resolve scancodes
        public static int GetScanCode(KeyEvent keyEvent)
        {
            //
            // scan code *only* is the thing that is dependent on CBW.
            //
            var unicodeChar = keyEvent.UnicodeChar;
            var shiftedUniCode = unicodeChar;

            // Only ASCII capitals are folded. For example, 'Q' (81) minus 'A' (65) plus 'a' (97)
            // gives 113, which is 'q' and maps to SCAN_Q. Any other character passes through
            // unchanged.
            if (unicodeChar >= 'A' && unicodeChar <= 'Z')
            {
                shiftedUniCode = unicodeChar - 'A' + 'a';
            }

            // SparseIntArray.Get returns 0 for a missing key. Punctuation, accented letters and
            // events whose UnicodeChar is 0 therefore all yield scan code 0.
            var scanCode = ptUnicodeScanCodeMap.Get(shiftedUniCode);
            return scanCode;
        }
    }
}
