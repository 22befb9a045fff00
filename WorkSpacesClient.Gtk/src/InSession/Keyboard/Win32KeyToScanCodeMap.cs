using System;
using System.Collections.Generic;
using Gdk;

namespace WorkSpacesClient.Gtk.InSession.Keyboard
{
    /// <summary>
    /// Maps Windows virtual-key codes to set-1 scan codes, and decides which GDK keys carry the
    /// extended flag.
    /// </summary>
    public static class Win32KeyToScanCodeMap
    {
        /// <summary>
        /// Covers virtual keys 0x00 through 0x100. An entry of 0 means there is no scan code, and
        /// the caller sends 0. Left and right Control and Alt share one scan code each (0x01D and
        /// 0x038), and only the extended flag from IsExtended tells the right-hand key apart.
        /// Keypad digits share scan codes with navigation keys; for example, NUMPAD0 and INSERT are
        /// both 0x052. The two are distinguished only by the extended flag, which is set for Insert
        /// and not for KP_Insert.
        /// </summary>
        private static Dictionary<int, uint> _win32ToScanCodeMap = new Dictionary<int, uint>()
        {
            {0x00, 0x000},
            {0x01, 0x000}, //VK_LBUTTON
            {0x02, 0x000}, //VK_RBUTTON
            {0x03, 0x046}, //VK_CANCEL
            {0x04, 0x000}, //VK_MBUTTON
            {0x05, 0x000}, //VK_XBUTTON1
            {0x06, 0x000}, //VK_XBUTTON2
            {0x07, 0x000},
            {0x08, 0x00E}, //VK_BACK
            {0x09, 0x00F}, //VK_TAB
            {0x0A, 0x000},
            {0x0B, 0x000},
            {0x0C, 0x04C}, //VK_CLEAR
            {0x0D, 0x01C}, //VK_RETURN
            {0x0E, 0x000},
            {0x0F, 0x000},
            {0x10, 0x02A}, //VK_SHIFT
            {0x11, 0x01D}, //VK_CONTROL
            {0x12, 0x038}, //VK_MENU
            {0x13, 0x100}, //VK_PAUSE
            {0x14, 0x03A}, //VK_CAPITAL
            {0x15, 0x000}, //VK_KANA
            {0x16, 0x000},
            {0x17, 0x000}, //VK_JUNJA
            {0x18, 0x000}, //VK_FINAL
            {0x19, 0x000}, //VK_KANJI
            {0x1A, 0x000},
            {0x1B, 0x001}, //VK_ESCAPE
            {0x1C, 0x000}, //VK_CONVERT
            {0x1D, 0x000}, //VK_NONCONVERT
            {0x1E, 0x037}, //VK_ACCEPT
            {0x1F, 0x000}, //VK_MODECHANGE
            {0x20, 0x039}, //VK_SPACE
            {0x21, 0x049}, //VK_PRIOR
            {0x22, 0x051}, //VK_NEXT
            {0x23, 0x04F}, //VK_END
            {0x24, 0x047}, //VK_HOME
            {0x25, 0x04B}, //VK_LEFT
            {0x26, 0x048}, //VK_UP
            {0x27, 0x04D}, //VK_RIGHT
            {0x28, 0x050}, //VK_DOWN
            {0x29, 0x000}, //VK_SELECT
            {0x2A, 0x000}, //VK_PRINT
            {0x2B, 0x000}, //VK_EXECUTE
            {0x2C, 0x054}, //VK_SNAPSHOT
            {0x2D, 0x052}, //VK_INSERT
            {0x2E, 0x053}, //VK_DELETE
            {0x2F, 0x063}, //VK_HELP
            {0x30, 0x00B}, //VK_0
            {0x31, 0x002}, //VK_1
            {0x32, 0x003}, //VK_2
            {0x33, 0x004}, //VK_3
            {0x34, 0x005}, //VK_4
            {0x35, 0x006}, //VK_5
            {0x36, 0x007}, //VK_6
            {0x37, 0x008}, //VK_7
            {0x38, 0x009}, //VK_8
            {0x39, 0x00A}, //VK_9
            {0x3A, 0x000},
            {0x3B, 0x000},
            {0x3C, 0x000},
            {0x3D, 0x000},
            {0x3E, 0x000},
            {0x3F, 0x000},
            {0x40, 0x000},
            {0x41, 0x01E}, //VK_A
            {0x42, 0x030}, //VK_B
            {0x43, 0x02E}, //VK_C
            {0x44, 0x020}, //VK_D
            {0x45, 0x012}, //VK_E
            {0x46, 0x021}, //VK_F
            {0x47, 0x022}, //VK_G
            {0x48, 0x023}, //VK_H
            {0x49, 0x017}, //VK_I
            {0x4A, 0x024}, //VK_J
            {0x4B, 0x025}, //VK_K
            {0x4C, 0x026}, //VK_L
            {0x4D, 0x032}, //VK_M
            {0x4E, 0x031}, //VK_N
            {0x4F, 0x018}, //VK_O
            {0x50, 0x019}, //VK_P
            {0x51, 0x010}, //VK_Q
            {0x52, 0x013}, //VK_R
            {0x53, 0x01F}, //VK_S
            {0x54, 0x014}, //VK_T
            {0x55, 0x016}, //VK_U
            {0x56, 0x02F}, //VK_V
            {0x57, 0x011}, //VK_W
            {0x58, 0x02D}, //VK_X
            {0x59, 0x015}, //VK_Y
            {0x5A, 0x02C}, //VK_Z
            {0x5B, 0x05B}, //VK_LWIN
            {0x5C, 0x05C}, //VK_RWIN
            {0x5D, 0x05D}, //VK_APPS
            {0x5E, 0x000},
            {0x5F, 0x05F}, //VK_SLEEP
            {0x60, 0x052}, //VK_NUMPAD0
            {0x61, 0x04F}, //VK_NUMPAD1
            {0x62, 0x050}, //VK_NUMPAD2
            {0x63, 0x051}, //VK_NUMPAD3
            {0x64, 0x04B}, //VK_NUMPAD4
            {0x65, 0x04C}, //VK_NUMPAD5
            {0x66, 0x04D}, //VK_NUMPAD6
            {0x67, 0x047}, //VK_NUMPAD7
            {0x68, 0x048}, //VK_NUMPAD8
            {0x69, 0x049}, //VK_NUMPAD9
            {0x6A, 0x037}, //VK_MULTIPLY
            {0x6B, 0x04E}, //VK_ADD
            {0x6C, 0x000}, //VK_SEPARATOR
            {0x6D, 0x04A}, //VK_SUBTRACT
            {0x6E, 0x053}, //VK_DECIMAL
            {0x6F, 0x035}, //VK_DIVIDE
            {0x70, 0x03B}, //VK_F1
            {0x71, 0x03C}, //VK_F2
            {0x72, 0x03D}, //VK_F3
            {0x73, 0x03E}, //VK_F4
            {0x74, 0x03F}, //VK_F5
            {0x75, 0x040}, //VK_F6
            {0x76, 0x041}, //VK_F7
            {0x77, 0x042}, //VK_F8
            {0x78, 0x043}, //VK_F9
            {0x79, 0x044}, //VK_F10
            {0x7A, 0x057}, //VK_F11
            {0x7B, 0x058}, //VK_F12
            {0x7C, 0x064}, //VK_F13
            {0x7D, 0x065}, //VK_F14
            {0x7E, 0x066}, //VK_F15
            {0x7F, 0x067}, //VK_F16
            {0x80, 0x068}, //VK_F17
            {0x81, 0x069}, //VK_F18
            {0x82, 0x06A}, //VK_F19
            {0x83, 0x06B}, //VK_F20
            {0x84, 0x06C}, //VK_F21
            {0x85, 0x06D}, //VK_F22
            {0x86, 0x06E}, //VK_F23
            {0x87, 0x076}, //VK_F24
            {0x88, 0x000},
            {0x89, 0x000},
            {0x8A, 0x000},
            {0x8B, 0x000},
            {0x8C, 0x000},
            {0x8D, 0x000},
            {0x8E, 0x000},
            {0x8F, 0x000},
            {0x90, 0x045}, //VK_NUMLOCK
            {0x91, 0x046}, //VK_SCROLL
            {0x92, 0x000},
            {0x93, 0x000},
            {0x94, 0x000},
            {0x95, 0x000},
            {0x96, 0x000},
            {0x97, 0x000},
            {0x98, 0x000},
            {0x99, 0x000},
            {0x9A, 0x000},
            {0x9B, 0x000},
            {0x9C, 0x000},
            {0x9D, 0x000},
            {0x9E, 0x000},
            {0x9F, 0x000},
            {0xA0, 0x02A}, //VK_LSHIFT
            {0xA1, 0x036}, //VK_RSHIFT
            {0xA2, 0x01D}, //VK_LCONTROL
            {0xA3, 0x01D}, //VK_RCONTROL
            {0xA4, 0x038}, //VK_LMENU
            {0xA5, 0x038}, //VK_RMENU
            {0xA6, 0x06A}, //VK_BROWSER_BACK
            {0xA7, 0x069}, //VK_BROWSER_FORWARD
            {0xA8, 0x067}, //VK_BROWSER_REFRESH
            {0xA9, 0x068}, //VK_BROWSER_STOP
            {0xAA, 0x065}, //VK_BROWSER_SEARCH
            {0xAB, 0x066}, //VK_BROWSER_FAVORITES
            {0xAC, 0x032}, //VK_BROWSER_HOME
            {0xAD, 0x020}, //VK_VOLUME_MUTE
            {0xAE, 0x02E}, //VK_VOLUME_DOWN
            {0xAF, 0x030}, //VK_VOLUME_UP
            {0xB0, 0x019}, //VK_MEDIA_NEXT_TRACK
            {0xB1, 0x010}, //VK_MEDIA_PREV_TRACK
            {0xB2, 0x024}, //VK_MEDIA_STOP
            {0xB3, 0x022}, //VK_MEDIA_PLAY_PAUSE
            {0xB4, 0x06C}, //VK_LAUNCH_MAIL
            {0xB5, 0x06D}, //VK_LAUNCH_MEDIA_SELECT
            {0xB6, 0x06B}, //VK_LAUNCH_APP1
            {0xB7, 0x021}, //VK_LAUNCH_APP2
            {0xB8, 0x000},
            {0xB9, 0x000},
            {0xBA, 0x027}, //VK_OEM_1
            {0xBB, 0x00D}, //VK_OEM_PLUS
            {0xBC, 0x033}, //VK_OEM_COMMA
            {0xBD, 0x00C}, //VK_OEM_MINUS
            {0xBE, 0x034}, //VK_OEM_PERIOD
            {0xBF, 0x035}, //VK_OEM_2
            {0xC0, 0x029}, //VK_OEM_3
            {0xC1, 0x073}, //VK_ABNT_C1
            {0xC2, 0x07E}, //VK_ABNT_C2
            {0xC3, 0x000},
            {0xC4, 0x000},
            {0xC5, 0x000},
            {0xC6, 0x000},
            {0xC7, 0x000},
            {0xC8, 0x000},
            {0xC9, 0x000},
            {0xCA, 0x000},
            {0xCB, 0x000},
            {0xCC, 0x000},
            {0xCD, 0x000},
            {0xCE, 0x000},
            {0xCF, 0x000},
            {0xD0, 0x000},
            {0xD1, 0x000},
            {0xD2, 0x000},
            {0xD3, 0x000},
            {0xD4, 0x000},
            {0xD5, 0x000},
            {0xD6, 0x000},
            {0xD7, 0x000},
            {0xD8, 0x000},
            {0xD9, 0x000},
            {0xDA, 0x000},
            {0xDB, 0x01A}, //VK_OEM_4
            {0xDC, 0x02B}, //VK_OEM_5
            {0xDD, 0x01B}, //VK_OEM_6
            {0xDE, 0x028}, //VK_OEM_7
            {0xDF, 0x000}, //VK_OEM_8
            {0xE0, 0x000},
            {0xE1, 0x000}, //VK_OEM_AX
            {0xE2, 0x056}, //VK_OEM_102
            {0xE3, 0x000}, //VK_ICO_HELP
            {0xE4, 0x000}, //VK_ICO_00
            {0xE5, 0x000}, //VK_PROCESSKEY
            {0xE6, 0x000}, //VK_ICO_CLEAR
            {0xE7, 0x000}, //VK_PACKET
            {0xE8, 0x000},
            {0xE9, 0x071}, //VK_OEM_RESET
            {0xEA, 0x05C}, //VK_OEM_JUMP
            {0xEB, 0x07B}, //VK_OEM_PA1
            {0xEC, 0x000}, //VK_OEM_PA2
            {0xED, 0x06F}, //VK_OEM_PA3
            {0xEE, 0x05A}, //VK_OEM_WSCTRL
            {0xEF, 0x000}, //VK_OEM_CUSEL
            {0xF0, 0x000}, //VK_OEM_ATTN
            {0xF1, 0x05B}, //VK_OEM_FINISH
            {0xF2, 0x000}, //VK_OEM_COPY
            {0xF3, 0x05F}, //VK_OEM_AUTO
            {0xF4, 0x000}, //VK_OEM_ENLW
            {0xF5, 0x05E}, //VK_OEM_BACKTAB
            {0xF6, 0x000}, //VK_ATTN
            {0xF7, 0x000}, //VK_CRSEL
            {0xF8, 0x000}, //VK_EXSEL
            {0xF9, 0x05D}, //VK_EREOF
            {0xFA, 0x000}, //VK_PLAY
            {0xFB, 0x062}, //VK_ZOOM
            {0xFC, 0x000}, //VK_NONAME
            {0xFD, 0x000}, //VK_PA1
            {0xFE, 0x000}, //VK_OEM_CLEAR
            {0xFF, 0x000},
            {0x100, 0x000}
        };

        /// <summary>
        /// Any key outside the table returns 0, the same value as an explicit no-scan-code entry.
        /// </summary>
        public static UInt32 GetScanCodeForKey(int key)
        {
            if (!_win32ToScanCodeMap.ContainsKey(key))
            {
                // Return 0 scan code when a mapping does not already exists
                return 0;
            }

            return _win32ToScanCodeMap[key];
        }

        /// <summary>
        /// Decides extended status from the GDK key, not the virtual key, because keypad and
        /// navigation keys share a virtual key and a scan code. For example, Key.Delete is extended
        /// but KP_Delete is not, and both map to 0x053.
        /// </summary>
        public static bool IsExtended(Key key)
        {
            switch (key)
            {
                // Right Alt reaches GDK as ISO_Level3_Shift on some layouts, so it is listed
                // alongside Alt_R.
                case Key.ISO_Level3_Shift:
                case Key.Alt_R:
                case Key.Delete:
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                case Key.Home:
                case Key.End:
                case Key.Page_Up:
                case Key.Page_Down:
                case Key.Insert:
                case Key.Menu:
                // KP_Enter shares VK_RETURN and scan code 0x01C with Return. The extended flag is
                // the only thing that tells them apart.
                case Key.KP_Enter:
                case Key.KP_Divide:
                case Key.Control_R:
                // Meta_R follows Alt_R, since both map to VK_RMENU.
                case Key.Meta_R:
                case Key.Super_L:
                case Key.Super_R:
                    return true;
                default:
                    return false; 
            }
        }
    }
}
