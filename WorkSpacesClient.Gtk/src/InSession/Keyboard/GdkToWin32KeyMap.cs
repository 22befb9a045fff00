using System.Collections.Generic;
using Gdk;

namespace WorkSpacesClient.Gtk.InSession.Keyboard
{
    /// <summary>
    /// Translates GDK key values into Windows virtual-key codes so that keys can be looked up again
    /// in Win32KeyToScanCodeMap to get a scan code.
    /// </summary>
    public static class GdkToWin32KeyMap
    {
        /// <summary>
        /// Several GDK keys share one virtual key, so the table is many-to-one and cannot be
        /// inverted. Upper- and lower-case letters both map to the same code (Key.A and Key.a give
        /// 65), and each shifted symbol maps to the key that produces it on a US layout (exclam
        /// gives 49, the same as Key_1). The remote side is therefore sent the physical key, and
        /// the shift state travels as its own key event.
        /// </summary>
        private static Dictionary<Key,int> _gtkToWin32Map = new Dictionary<Key, int>()
        {
            {Key.VoidSymbol, 20}, // VK_CAPITAL
            {Key.Alt_L, 164}, // VK_LMENU
            {Key.Alt_R, 165}, // VK_RMENU
            {Key.ISO_Level3_Shift, 18}, // VK_MENU
            {Key.Caps_Lock, 20}, // VK_CAPITAL
            {Key.Control_L, 162}, // VK_LCONTROL
            {Key.Control_R, 163}, // VK_RCONTROL
            {Key.Meta_L, 164}, // VK_LMENU
            {Key.Meta_R, 165}, // VK_RMENU
            {Key.Super_L, 91}, // VK_LWIN
            {Key.Super_R, 92}, // VK_RWIN
            {Key.Num_Lock, 144}, // VK_NUMLOCK
            {Key.Scroll_Lock, 145}, // VK_SCROLL
            {Key.Shift_L, 160}, // VK_LSHIFT
            {Key.Shift_R, 161}, // VK_RSHIFT
            {Key.Return, 13}, // VK_RETURN
            {Key.ISO_Enter, 13}, // VK_RETURN
            {Key.KP_Enter, 13}, // VK_RETURN
            {Key.Key_3270_Enter, 13}, // VK_RETURN
            {Key.Tab, 9}, // VK_TAB
            {Key.space, 32}, // VK_SPACE
            {Key.KP_Space, 32}, // VK_SPACE
            {Key.Down, 40}, // VK_DOWN
            {Key.KP_Down, 40}, // VK_DOWN
            {Key.Left, 37}, // VK_LEFT
            {Key.KP_Left, 37}, // VK_LEFT
            {Key.Right, 39}, // VK_RIGHT
            {Key.KP_Right, 39}, // VK_RIGHT
            {Key.Up, 38}, // VK_UP
            {Key.KP_Up, 38}, // VK_UP
            {Key.End, 35}, // VK_END
            {Key.KP_End, 35}, // VK_END
            {Key.Home, 36}, // VK_HOME
            {Key.KP_Home, 36}, // VK_HOME
            {Key.Page_Down, 34}, // VK_NEXT
            {Key.KP_Page_Down, 34}, // VK_NEXT
            {Key.Page_Up, 33}, // VK_PRIOR
            {Key.KP_Page_Up, 33}, // VK_PRIOR
            {Key.BackSpace, 8}, // VK_BACK
            {Key.Clear, 12}, // VK_CLEAR
            {Key.Key_3270_CursorSelect, 247}, // VK_CRSEL
            {Key.Delete, 46}, // VK_DELETE
            {Key.KP_Delete, 46}, // VK_DELETE
            {Key.Key_3270_ExSelect, 249}, // VK_EREOF
            {Key.Insert, 45}, // VK_INSERT
            {Key.KP_Insert, 45}, // VK_INSERT
            {Key.Key_3270_Attn, 240}, // VK_OEM_ATTN
            {Key.Menu, 93}, // VK_APPS
            {Key.Escape, 27}, // VK_ESCAPE
            {Key.Help, 47}, // VK_HELP
            {Key.Pause, 19}, // VK_PAUSE
            {Key.Key_3270_Play, 250}, // VK_PLAY
            {Key.Select, 41}, // VK_SELECT
            {Key.Print, 44}, // VK_SNAPSHOT
            {Key.Key_3270_PrintScreen, 44}, // VK_SNAPSHOT
            {Key.Sys_Req, 44}, // VK_SNAPSHOT
            {Key.Eisu_Shift, 240}, // VK_OEM_ATTN
            {Key.Eisu_toggle, 240}, // VK_OEM_ATTN
            {Key.Henkan_Mode, 28}, // VK_CONVERT
            {Key.Mode_switch, 31}, // VK_MODECHANGE
            {Key.Hangul, 21}, // VK_HANGUL
            {Key.Hangul_Hanja, 25}, // VK_HANJA
            {Key.Hangul_Jeonja, 23}, // VK_JUNJA
            {Key.Hankaku, 243}, // VK_OEM_AUTO
            {Key.Hiragana, 242}, // VK_OEM_COPY
            {Key.Kana_Lock, 21}, // VK_KANA
            {Key.Kana_Shift, 21}, // VK_KANA
            {Key.Kanji, 25}, // VK_KANJI
            {Key.Katakana, 241}, // VK_OEM_FINISH
            {Key.Romaji, 245}, // VK_OEM_BACKTAB
            {Key.Zenkaku, 244}, // VK_OEM_ENLW
            {Key.F1, 112}, // VK_F1
            {Key.F2, 113}, // VK_F2
            {Key.F3, 114}, // VK_F3
            {Key.F4, 115}, // VK_F4
            {Key.KP_F1, 112}, // VK_F1
            {Key.KP_F2, 113}, // VK_F2
            {Key.KP_F3, 114}, // VK_F3
            {Key.KP_F4, 115}, // VK_F4
            {Key.F5, 116}, // VK_F5
            {Key.F6, 117}, // VK_F6
            {Key.F7, 118}, // VK_F7
            {Key.F8, 119}, // VK_F8
            {Key.F9, 120}, // VK_F9
            {Key.F10, 121}, // VK_F10
            {Key.F11, 122}, // VK_F11
            {Key.F12, 123}, // VK_F12
            {Key.F13, 124}, // VK_F13
            {Key.F14, 125}, // VK_F14
            {Key.F15, 126}, // VK_F15
            {Key.F16, 127}, // VK_F16
            {Key.F17, 128}, // VK_F17
            {Key.F18, 129}, // VK_F18
            {Key.F19, 130}, // VK_F19
            {Key.F20, 131}, // VK_F20
            {Key.F21, 132}, // VK_F21
            {Key.F22, 133}, // VK_F22
            {Key.F23, 134}, // VK_F23
            {Key.F24, 135}, // VK_F24
            {Key.KP_Decimal, 110}, // VK_DECIMAL
            {Key.KP_Multiply, 106}, // VK_MULTIPLY
            {Key.KP_Add, 107}, // VK_ADD
            {Key.KP_Divide, 111}, // VK_DIVIDE
            {Key.KP_Subtract, 109}, // VK_SUBTRACT
            {Key.KP_Separator, 108}, // VK_SEPARATOR
            {Key.KP_0, 96}, // VK_NUMPAD0
            {Key.KP_1, 97}, // VK_NUMPAD1
            {Key.KP_2, 98}, // VK_NUMPAD2
            {Key.KP_3, 99}, // VK_NUMPAD3
            {Key.KP_4, 100}, // VK_NUMPAD4
            {Key.KP_5, 101}, // VK_NUMPAD5
            {Key.KP_6, 102}, // VK_NUMPAD6
            {Key.KP_7, 103}, // VK_NUMPAD7
            {Key.KP_8, 104}, // VK_NUMPAD8
            {Key.KP_9, 105}, // VK_NUMPAD9
            {Key.KP_Equal, 146}, // VK_OEM_NEC_EQUAL
            {Key.KP_Tab, 9}, // VK_TAB
            {Key.KP_Begin, 101}, // VK_NUMPAD5

            {Key.A, 65},
            {Key.B, 66},
            {Key.C, 67},
            {Key.D, 68},
            {Key.E, 69},
            {Key.F, 70},
            {Key.G, 71},
            {Key.H, 72},
            {Key.I, 73},
            {Key.J, 74},
            {Key.K, 75},
            {Key.L, 76},
            {Key.M, 77},
            {Key.N, 78},
            {Key.O, 79},
            {Key.P, 80},
            {Key.Q, 81},
            {Key.R, 82},
            {Key.S, 83},
            {Key.T, 84},
            {Key.U, 85},
            {Key.V, 86},
            {Key.W, 87},
            {Key.X, 88},
            {Key.Y, 89},
            {Key.Z, 90},
            {Key.a, 65},
            {Key.b, 66},
            {Key.c, 67},
            {Key.d, 68},
            {Key.e, 69},
            {Key.f, 70},
            {Key.g, 71},
            {Key.h, 72},
            {Key.i, 73},
            {Key.j, 74},
            {Key.k, 75},
            {Key.l, 76},
            {Key.m, 77},
            {Key.n, 78},
            {Key.o, 79},
            {Key.p, 80},
            {Key.q, 81},
            {Key.r, 82},
            {Key.s, 83},
            {Key.t, 84},
            {Key.u, 85},
            {Key.v, 86},
            {Key.w, 87},
            {Key.x, 88},
            {Key.y, 89},
            {Key.z, 90},

            {Key.grave, 192}, // VK_OEM_3

            //0-9
            {Key.Key_1, 49},
            {Key.Key_2, 50},
            {Key.Key_3, 51},
            {Key.Key_4, 52},
            {Key.Key_5, 53},
            {Key.Key_6, 54},
            {Key.Key_7, 55},
            {Key.Key_8, 56},
            {Key.Key_9, 57},
            {Key.Key_0, 48},

            {Key.minus, 189}, // VK_OEM_MINUS
            {Key.equal, 187}, // VK_OEM_PLUS
            {Key.bracketleft, 219}, // VK_OEM_4
            {Key.bracketright, 221}, // VK_OEM_6
            {Key.backslash, 220}, // VK_OEM_5
            {Key.semicolon, 186}, // VK_OEM_1

            // single quote
            {Key.apostrophe, 222}, // VK_OEM_7
            {Key.comma, 188}, // VK_OEM_COMMA
            {Key.period, 190}, // VK_OEM_PERIOD
            {Key.slash, 191}, // VK_OEM_2

            // Gtk Keys use the same values as the corresponding Ascii characters
            // Characters that require holding shift on a US/UK keyboard
            {Key.asciitilde, 192}, // VK_OEM_3

            //0-9
            {Key.exclam, 49},
            {Key.at, 50},
            {Key.numbersign, 51},
            {Key.dollar, 52},
            {Key.percent, 53},
            {Key.asciicircum, 54},
            {Key.ampersand, 55},
            {Key.asterisk, 56},
            {Key.parenleft, 57},
            {Key.parenright, 48},

            {Key.underscore, 189}, // VK_OEM_MINUS
            {Key.plus, 187}, // VK_OEM_PLUS
            {Key.braceleft, 219}, // VK_OEM_4
            {Key.braceright, 221}, // VK_OEM_6
            {Key.bar, 220}, // VK_OEM_5
            {Key.colon, 186}, // VK_OEM_1

            //double quote
            {Key.quotedbl, 222}, // VK_OEM_7


            {Key.less, 188}, // VK_OEM_COMMA
            {Key.greater, 190}, // VK_OEM_PERIOD
            {Key.question, 191} // VK_OEM_2
        };

        /// <summary>
        /// Returns 0 for any key missing from the table. In Win32KeyToScanCodeMap, 0 maps to scan
        /// code 0, so an unmapped key turns into scan code 0 rather than throwing.
        /// </summary>
        public static int GetForKey(Key key)
        {
            if (!_gtkToWin32Map.ContainsKey(key))
            {
                // Reterun the NULL Win32 key if we do not have a mapping for the GTK Key
                return 0;
            }

            // ContainsKey followed by the indexer looks the key up twice.
            return _gtkToWin32Map[key];
        }

        /// <summary>
        /// Takes a raw keyval as a uint and casts it straight to Key. Any value not in the table
        /// falls through to 0.
        /// </summary>
        public static int GetForKey(uint key)
        {
            return GetForKey((Key)key);
        }
    }
}
