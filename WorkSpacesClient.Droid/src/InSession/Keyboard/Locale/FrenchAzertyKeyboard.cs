/*
 * Passes a key event's hardware scan code through unchanged, with no layout mapping.
 */
using Android.Views;

namespace WorkSpacesClient.Droid.InSession.Keyboard.Locale
{
    public class FrenchAzertyKeyboard
    {
        public static int GetScanCode(KeyEvent keyEvent)
        {
            return keyEvent.ScanCode;
        }
    }
}
