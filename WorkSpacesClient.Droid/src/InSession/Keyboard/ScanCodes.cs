/*
 * Builds a single static table that maps Android key codes to scan codes, then looks key codes up
 * in it after an optional locale-specific remap. The static constructor fills keyMap once, before
 * the class is first used. Several groups of entries, including Escape and the function keys,
 * Control and Win, Insert, Delete, Home and End, and the numpad, are added only when
 * DeviceUtil.isHoneycomb() returns true. On other devices those keys find no entry.
 * getLocalisedScanCode swaps some key codes for German and UK locales before the lookup, and any
 * key code with no entry in the table yields 0. A few constants are public so that KeyboardHandler
 * can send modifier scan codes directly.
 */
using Android.Util;
using WorkSpacesClient.Droid.Util;
using Android.Content;
using WorkSpacesClient.Droid.InSession.Keyboard.Locale;

namespace WorkSpacesClient.Droid.InSession.Keyboard
{
    /// <summary>
    /// Callers use only getLocalisedScanCode and the public modifier constants; everything else is
    /// internal to the table.
    /// </summary>
    public class ScanCodes
    {
        /// <summary>
        /// The private constants are used only as values in keyMap. Their names give the key each
        /// one stands for.
        /// </summary>
        private static readonly int Scan_Escape = 0x01;
        private static readonly int Scan_F1 = 0x3B;
        private static readonly int Scan_F2 = 0x3C;
        private static readonly int Scan_F3 = 0x3D;
        private static readonly int Scan_F4 = 0x3E;
        private static readonly int Scan_F5 = 0x3F;
        private static readonly int Scan_F6 = 0x40;
        private static readonly int Scan_F7 = 0x41;
        private static readonly int Scan_F8 = 0x42;
        private static readonly int Scan_F9 = 0x43;
        private static readonly int Scan_F10 = 0x44;
        private static readonly int Scan_F11 = 0x57;
        private static readonly int Scan_F12 = 0x58;
        private static readonly int Scan_QuoteLeft = 0x29;
        private static readonly int Scan_1 = 0x02;
        private static readonly int Scan_2 = 0x03;
        private static readonly int Scan_3 = 0x04;
        private static readonly int Scan_4 = 0x05;
        private static readonly int Scan_5 = 0x06;
        private static readonly int Scan_6 = 0x07;
        private static readonly int Scan_7 = 0x08;
        private static readonly int Scan_8 = 0x09;
        private static readonly int Scan_9 = 0x0A;
        private static readonly int Scan_0 = 0x0B;
        private static readonly int Scan_Minus = 0x0C;
        private static readonly int Scan_Equal = 0x0D;
        private static readonly int Scan_Backspace = 0x0E;
        /// <summary>
        /// Has the same value as Scan_Backslash, so two key codes can produce the same scan code.
        /// </summary>
        private static readonly int Scan_Plus = 0x2B;
        private static readonly int Scan_Tab = 0x0F;
        private static readonly int Scan_Q = 0x10;
        private static readonly int Scan_W = 0x11;
        private static readonly int Scan_E = 0x12;
        private static readonly int Scan_R = 0x13;
        private static readonly int Scan_T = 0x14;
        private static readonly int Scan_Y = 0x15;
        private static readonly int Scan_U = 0x16;
        private static readonly int Scan_I = 0x17;
        private static readonly int Scan_O = 0x18;
        private static readonly int Scan_P = 0x19;
        private static readonly int Scan_BracketLeft = 0x1A;
        private static readonly int Scan_BracketRight = 0x1B;
        private static readonly int Scan_Backslash = 0x2B;
        private static readonly int Scan_CapsLock = 0x3A;
        private static readonly int Scan_A = 0x1E;
        private static readonly int Scan_S = 0x1F;
        private static readonly int Scan_D = 0x20;
        private static readonly int Scan_F = 0x21;
        private static readonly int Scan_G = 0x22;
        private static readonly int Scan_H = 0x23;
        private static readonly int Scan_J = 0x24;
        private static readonly int Scan_K = 0x25;
        private static readonly int Scan_L = 0x26;
        private static readonly int Scan_Semicolon = 0x27;
        private static readonly int Scan_Apostrophe = 0x28;
        private static readonly int Scan_Pound = 0x56;
        private static readonly int Scan_Return = 0x1C;
        /// <summary>
        /// Public because KeyboardHandler sends it to wrap a key in Shift.
        /// </summary>
        public static readonly int Scan_Left_Shift = 0x2A;
        private static readonly int Scan_Z = 0x2C;
        private static readonly int Scan_X = 0x2D;
        private static readonly int Scan_C = 0x2E;
        private static readonly int Scan_V = 0x2F;
        private static readonly int Scan_B = 0x30;
        private static readonly int Scan_N = 0x31;
        private static readonly int Scan_M = 0x32;
        private static readonly int Scan_Comma = 0x33;
        private static readonly int Scan_Period = 0x34;
        private static readonly int Scan_Slash = 0x35;
        private static readonly int Scan_Right_Shift = 0x36;
        /// <summary>
        /// Public, together with Scan_Left_Alt, for the Ctrl and Alt wrapping in KeyboardHandler.
        /// </summary>
        public static readonly int Scan_Left_Control = 0x1D;
        public static readonly int Scan_Left_Alt = 0x38;
        public static readonly int Scan_Left_Win = 0x15B;
        private static readonly int Scan_Space = 0x39;
        public static readonly int Scan_Right_Win = 0x15C;
        public static readonly int Scan_Menu = 0x15D;
        private static readonly int Scan_Right_Alt = 0x138;
        private static readonly int Scan_Right_Control = 0x11D;
        private static readonly int Scan_Insert = 0x152;
        private static readonly int Scan_Delete = 0x153;
        private static readonly int Scan_Home = 0x147;
        private static readonly int Scan_End = 0x14F;
        private static readonly int Scan_PageUp = 0x149;
        private static readonly int Scan_PageDown = 0x151;
        private static readonly int Scan_Left = 0x14B;
        private static readonly int Scan_Up = 0x148;
        private static readonly int Scan_Right = 0x14D;
        private static readonly int Scan_Down = 0x150;
        private static readonly int Scan_NumLock = 0x45;
        private static readonly int Scan_Numpad_Divide = 0x135;
        private static readonly int Scan_Numpad_Asterisk = 0x37;
        private static readonly int Scan_Numpad_Minus = 0x4A;
        private static readonly int Scan_Numpad_Plus = 0x4E;
        private static readonly int Scan_Numpad_Enter = 0x11C;
        private static readonly int Scan_Numpad_7 = 0x47;
        private static readonly int Scan_Numpad_8 = 0x48;
        private static readonly int Scan_Numpad_9 = 0x49;
        private static readonly int Scan_Numpad_4 = 0x4B;
        private static readonly int Scan_Numpad_5 = 0x4C;
        private static readonly int Scan_Numpad_6 = 0x4D;
        private static readonly int Scan_Numpad_1 = 0x4F;
        private static readonly int Scan_Numpad_2 = 0x50;
        private static readonly int Scan_Numpad_3 = 0x51;
        private static readonly int Scan_Numpad_0 = 0x52;
        private static readonly int Scan_Numpad_Period = 0x53;

        /// <summary>
        /// Keys are integer key codes and values are scan codes. SparseIntArray.Get returns 0 for a
        /// missing key, and the rest of the code relies on 0 meaning no scan code.
        /// </summary>
        private static readonly SparseIntArray keyMap = new SparseIntArray();

        /// <summary>
        /// Runs once, before the first access to any static member. All later reads see the table
        /// as built here, with the device check fixed at that moment.
        /// </summary>
        static ScanCodes()
        {
            // These entries exist only when the check is true. Otherwise getScanCode returns 0 for
            // these keys and callers must handle that.
            if (DeviceUtil.isHoneycomb())
            {
                keyMap.Put(111, Scan_Escape);
                keyMap.Put(131, Scan_F1);
                keyMap.Put(132, Scan_F2);
                keyMap.Put(133, Scan_F3);
                keyMap.Put(134, Scan_F4);
                keyMap.Put(135, Scan_F5);
                keyMap.Put(136, Scan_F6);
                keyMap.Put(137, Scan_F7);
                keyMap.Put(138, Scan_F8);
                keyMap.Put(139, Scan_F9);
                keyMap.Put(140, Scan_F10);
                keyMap.Put(141, Scan_F11);
                keyMap.Put(142, Scan_F12);
            }

            // These entries are added on every device, whatever the device check returns.
            keyMap.Put(68, Scan_QuoteLeft);
            keyMap.Put(8, Scan_1);
            keyMap.Put(9, Scan_2);
            keyMap.Put(10, Scan_3);
            keyMap.Put(11, Scan_4);
            keyMap.Put(12, Scan_5);
            keyMap.Put(13, Scan_6);
            keyMap.Put(14, Scan_7);
            keyMap.Put(15, Scan_8);
            keyMap.Put(16, Scan_9);
            keyMap.Put(7, Scan_0);
            keyMap.Put(69, Scan_Minus);
            keyMap.Put(81, Scan_Plus);
            keyMap.Put(70, Scan_Equal);
            keyMap.Put(67, Scan_Backspace);
            keyMap.Put(61, Scan_Tab);
            keyMap.Put(45, Scan_Q);
            keyMap.Put(51, Scan_W);
            keyMap.Put(33, Scan_E);
            keyMap.Put(46, Scan_R);
            keyMap.Put(48, Scan_T);
            keyMap.Put(53, Scan_Y);
            keyMap.Put(49, Scan_U);
            keyMap.Put(37, Scan_I);
            keyMap.Put(43, Scan_O);
            keyMap.Put(44, Scan_P);
            keyMap.Put(71, Scan_BracketLeft);
            keyMap.Put(72, Scan_BracketRight);
            keyMap.Put(73, Scan_Backslash);
            keyMap.Put(115, Scan_CapsLock);
            keyMap.Put(29, Scan_A);
            keyMap.Put(47, Scan_S);
            keyMap.Put(32, Scan_D);
            keyMap.Put(34, Scan_F);
            keyMap.Put(35, Scan_G);
            keyMap.Put(36, Scan_H);
            keyMap.Put(38, Scan_J);
            keyMap.Put(39, Scan_K);
            keyMap.Put(40, Scan_L);
            keyMap.Put(74, Scan_Semicolon);
            keyMap.Put(75, Scan_Apostrophe);
            keyMap.Put(18, Scan_Pound);
            keyMap.Put(66, Scan_Return);
            keyMap.Put(59, Scan_Left_Shift);
            keyMap.Put(54, Scan_Z);
            keyMap.Put(52, Scan_X);
            keyMap.Put(31, Scan_C);
            keyMap.Put(50, Scan_V);
            keyMap.Put(30, Scan_B);
            keyMap.Put(42, Scan_N);
            keyMap.Put(41, Scan_M);
            keyMap.Put(55, Scan_Comma);
            keyMap.Put(56, Scan_Period);
            keyMap.Put(76, Scan_Slash);
            keyMap.Put(60, Scan_Right_Shift);
            // Control and Win entries are device-gated, but Alt, Space, Menu and right Alt below
            // are not.
            if (DeviceUtil.isHoneycomb())
            {
                keyMap.Put(113, Scan_Left_Control);
                keyMap.Put(117, Scan_Left_Win);
                keyMap.Put(118, Scan_Right_Win);
                keyMap.Put(114, Scan_Right_Control);
            }
            keyMap.Put(57, Scan_Left_Alt);
            keyMap.Put(62, Scan_Space);
            keyMap.Put(82, Scan_Menu);
            keyMap.Put(58, Scan_Right_Alt);
            // Insert, Delete, Home and End are gated, while the page and arrow keys after this
            // block are always present.
            if (DeviceUtil.isHoneycomb())
            {
                keyMap.Put(124, Scan_Insert);
                keyMap.Put(112, Scan_Delete);
                keyMap.Put(122, Scan_Home);
                keyMap.Put(123, Scan_End);
            }
            keyMap.Put(92, Scan_PageUp);
            keyMap.Put(93, Scan_PageDown);
            keyMap.Put(21, Scan_Left);
            keyMap.Put(22, Scan_Right);
            keyMap.Put(19, Scan_Up);
            keyMap.Put(20, Scan_Down);
            // The whole numpad, NumLock included, is gated in the same way.
            if (DeviceUtil.isHoneycomb())
            {
                keyMap.Put(143, Scan_NumLock);
                keyMap.Put(154, Scan_Numpad_Divide);
                keyMap.Put(155, Scan_Numpad_Asterisk);
                keyMap.Put(156, Scan_Numpad_Minus);
                keyMap.Put(157, Scan_Numpad_Plus);
                keyMap.Put(160, Scan_Numpad_Enter);
                keyMap.Put(151, Scan_Numpad_7);
                keyMap.Put(152, Scan_Numpad_8);
                keyMap.Put(153, Scan_Numpad_9);
                keyMap.Put(148, Scan_Numpad_4);
                keyMap.Put(149, Scan_Numpad_5);
                keyMap.Put(150, Scan_Numpad_6);
                keyMap.Put(145, Scan_Numpad_1);
                keyMap.Put(146, Scan_Numpad_2);
                keyMap.Put(147, Scan_Numpad_3);
                keyMap.Put(144, Scan_Numpad_0);
                keyMap.Put(158, Scan_Numpad_Period);
            }
        }

        /// <summary>
        /// Remaps the key code for the locale and then looks it up. Example: with "de_DE",
        /// Keycode.Z becomes Keycode.Y, so the Z key yields the value keyMap holds for Y. A locale
        /// that starts with "de" can never start with "en_gb", so at most one of the two remaps
        /// applies. A null localeName throws.
        /// </summary>
        public static int getLocalisedScanCode(int keyCode, string localeName)
        {
            // The match is case-sensitive, so "DE_de" is not remapped here, unlike the lowercased
            // UK check below.
            if (localeName.StartsWith("de"))
            {
                switch (keyCode)
                {
                    // Y and Z are swapped in both directions, as are Slash and Minus.
                    case (int)Android.Views.Keycode.Z:
                        {
                            keyCode = (int)Android.Views.Keycode.Y;
                            break;
                        }
                    case (int)Android.Views.Keycode.Y:
                        {
                            keyCode = (int)Android.Views.Keycode.Z;
                            break;
                        }
                    case (int)Android.Views.Keycode.Slash:
                        {
                            keyCode = (int)Android.Views.Keycode.Minus;
                            break;
                        }
                    case (int)Android.Views.Keycode.Minus:
                        {
                            keyCode = (int)Android.Views.Keycode.Slash;
                            break;
                        }
                    // This remap is one-way: Pound is not mapped back to Plus, so on this locale
                    // both Plus and Pound resolve to Pound's entry.
                    case (int)Android.Views.Keycode.Plus:
                        {
                            keyCode = (int)Android.Views.Keycode.Pound;
                            break;
                        }
                    default:
                        break;
                }
            }

            // Lowercased first, so "en_GB" and "EN_gb" both match.
            if (localeName.ToLower().StartsWith("en_gb"))
            {
                switch (keyCode)
                {
                    // Pound and Backslash swap in both directions.
                    case (int)Android.Views.Keycode.Pound:
                        {
                            keyCode = (int)Android.Views.Keycode.Backslash;
                            break;
                        }
                    case (int)Android.Views.Keycode.Backslash:
                        {
                            keyCode = (int)Android.Views.Keycode.Pound;
                            break;
                        }
                    case (int)Android.Views.Keycode.Grave:
                        {
                            keyCode = (int)Android.Views.Keycode.Apostrophe;
                            break;
                        }
                    // Apostrophe goes back to Grave, so this is a plain two-way swap like Pound
                    // and Backslash.
                    case (int)Android.Views.Keycode.Apostrophe:
                        {
                            keyCode = (int)Android.Views.Keycode.Grave;
                            break;
                        }
                    default:
                        break;
                }
            }

            // The result is 0 when the final key code has no entry.
            return getScanCode(keyCode);
        }

        /// <summary>
        /// Returns 0 when keyCode has no entry in the table.
        /// </summary>
        private static int getScanCode(int keyCode)
        {
            return keyMap.Get(keyCode);
        }
    }
}
