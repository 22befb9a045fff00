/*
 * Maps a few hardware keycodes directly to scan codes, bypassing the minus-8 rule in
 * GtkScanCodeKeyboardHandler.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Gtk.InSession.Keyboard
{
    public class InternationalKeyMap
    {
        private static Dictionary<int, uint> _hardwareToScancodeMap = new Dictionary<int, uint>()
        {
            { 132, 125 },
            { 97, 115 },
            { 211, 115 },
            { 100, 121 },
            { 107, 84 },
            { 102, 123 },
            { 101, 112 }
        };      
        
        /// <summary>
        /// Returns false with scancode 0 for an unlisted keycode, so callers must check the result.
        /// Note that keycodes 97 and 211 share a scan code.
        /// </summary>
        public static bool TryGetForKey(int hardwareKeycode, out uint scancode)
        {
            if (!_hardwareToScancodeMap.ContainsKey(hardwareKeycode))
            {
                // Return 0 scan code when a mapping does not already exists
                scancode = 0;
                return false;
            }
            scancode = _hardwareToScancodeMap[hardwareKeycode];
            return true;
        }
    }
}
