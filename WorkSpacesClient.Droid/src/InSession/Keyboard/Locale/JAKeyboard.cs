/*
 * Picks the scan code for an Android key event. Six Japanese-specific keycodes get a fixed value,
 * and every other key keeps the scan code the event already carries. GetScanCode asks
 * GetSpecialJapaneseScanCodes first and treats a result of 0 as "no override".
 */
namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    using Android.Util;
    using Android.Views;

    public class JAKeyboard
    {
        /// <summary>
        /// Fixed scan codes returned for the six special keys, whatever ScanCode the device reports
        /// for them.
        /// </summary>
        private static readonly int SCAN_YEN = 0x7D;
        private static readonly int SCAN_MUHENKAN = 0x7B;
        private static readonly int SCAN_HENKAN = 0x79;
        private static readonly int SCAN_KATAKANA_HIRAGANA = 0x70;
        private static readonly int SCAN_ZENKAKU_HANKAKU = 0x29;
        private static readonly int SCAN_RO = 0x73;

        // dynamically resolve scancodes to handle special Japanese keycodes
        public static int GetScanCode(KeyEvent keyEvent)
        {
            var scanCode = GetSpecialJapaneseScanCodes(keyEvent.KeyCode);
            // 0 acts as the not-special sentinel. Keycode.Yen returns SCAN_YEN and the event's own
            // ScanCode is ignored, while a letter key gets 0 here and falls back to
            // keyEvent.ScanCode.
            if (scanCode == 0)
                scanCode = keyEvent.ScanCode;

            return scanCode;
        }

        public static int GetSpecialJapaneseScanCodes(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.Yen:
                    return SCAN_YEN;
                case Keycode.Muhenkan:
                    return SCAN_MUHENKAN;
                case Keycode.Henkan:
                    return SCAN_HENKAN;
                case Keycode.KatakanaHiragana:
                    return SCAN_KATAKANA_HIRAGANA;
                case Keycode.Ro:
                    return SCAN_RO;
                case Keycode.ZenkakuHankaku:
                    return SCAN_ZENKAKU_HANKAKU;
                // Any keycode not listed above lands here, which is what sends GetScanCode to the
                // event's own scan code.
                default:
                    return 0;
            }
        }
    }
}
