/*
 * Describes one shortcut-bar key built from a layout XML element. Its size comes from the keyboard
 * styleable, falling back to the parent ShortcutKeyboardData defaults. Its codes, modifier flags,
 * icon and label come from the key styleable. Keys flagged alt or ctrl become sticky, so releasing
 * them flips on, while plain keys only track pressed. The wrapper view and the keyboard data read
 * and write the public fields directly.
 */
using System;
using System.Xml;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using static Android.Util.Xml;
using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;
using StringTokenizer = Java.Util.StringTokenizer;

namespace WorkSpacesClient.Droid.InSession.Keyboard.Shortcut
{
    public class ShortcutKey : Java.Lang.Object
    {
        /// <summary>
        /// Positions of each attribute within the key styleable array, read with the index-based
        /// getters below.
        /// </summary>
        private const int KEY_CODES_INDEX = 0;
        private const int KEY_ALT_INDEX = 1;
        private const int KEY_CTRL_INDEX = 2;
        private const int KEY_ICON_INDEX = 3;
        private const int KEY_LABEL_INDEX = 4;

        public int[] codes;
        public string label;
        public Drawable icon;
        public int width;
        public int height;
        public int gap;
        public bool sticky;
        public bool alt;
        public bool ctrl;
        public bool pressed;
        public bool on;
        private ShortcutKeyboardData _shortcutKeyboard;

        /// <summary>
        /// Starts from the parent's default width, height and gap, so a key with no size attributes
        /// still gets a usable size.
        /// </summary>
        public ShortcutKey(ShortcutKeyboardData parent)
        {
            _shortcutKeyboard = parent;
            height = parent.mDefaultHeight;
            width = parent.mDefaultWidth;
            gap = parent.mDefaultHorizontalGap;
        }
        public ShortcutKey(Resources res, ShortcutKeyboardData parent, int x, int y, XmlReader parser) : this(parent)
        {
            // Size attributes accept dimensions or fractions; fractions scale the display width or
            // height, e.g. a 10% width on a 1080-pixel display gives 108.
            var a = res.ObtainAttributes(AsAttributeSet(parser), Resource.Styleable.ShortcutKeyboard);
            width = ShortcutKeyboardData.getDimensionOrFraction(a,
                    Resource.Styleable.ShortcutKeyboard_keyWidth,
                    _shortcutKeyboard.mDisplayWidth, parent.mDefaultWidth);
            height = ShortcutKeyboardData.getDimensionOrFraction(a,
                    Resource.Styleable.ShortcutKeyboard_keyHeight,
                    _shortcutKeyboard.mDisplayHeight, parent.mDefaultHeight);
            gap = ShortcutKeyboardData.getDimensionOrFraction(a,
                    Resource.Styleable.ShortcutKeyboard_horizontalGap,
                    _shortcutKeyboard.mDisplayWidth, parent.mDefaultHorizontalGap);

            // Recycle hands the TypedArray back for reuse, so it must not be read after this
            // point.
            a.Recycle();
            a = res.ObtainAttributes(AsAttributeSet(parser), Resource.Styleable.ShortcutKeyboard_Key);

            var value = new TypedValue();
            // Codes may be a single integer resource value (decimal or hex) or a comma-separated
            // string; any other type leaves codes null for the label fallback below.
            a.GetValue(KEY_CODES_INDEX, value);

            if (value.Type == DataType.IntDec || value.Type == DataType.IntHex)
            {
                codes = new int[] { value.Data };
            }
            else if (value.Type == DataType.String)
            {
                codes = parseCSV(value.String.ToString());
            }

            alt = a.GetBoolean(KEY_ALT_INDEX, false);
            ctrl = a.GetBoolean(KEY_CTRL_INDEX, false);
            // Only modifier keys are sticky; the wrapper view uses this flag to choose toggle
            // behaviour instead of a plain press.
            sticky = alt || ctrl;

            icon = a.GetDrawable(KEY_ICON_INDEX);
            if (icon != null)
            {
                // Bounds are set to the drawable's intrinsic size so it can be drawn without
                // further sizing.
                icon.SetBounds(0, 0, icon.IntrinsicWidth, icon.IntrinsicHeight);
            }

            label = a.GetText(KEY_LABEL_INDEX);

            // Without explicit codes, the first character of the label becomes the code, e.g.
            // label "A" gives 65; with no codes and an empty label, codes stays null.
            if (codes == null && !TextUtils.IsEmpty(label))
            {
                codes = new int[] { label.ToCharArray()[0] };
            }

            a.Recycle();
        }

        /// <summary>
        /// Flips pressed rather than setting it, so calls must pair with onReleased for pressed to
        /// return to false.
        /// </summary>
        public void onPressed()
        {
            pressed = !pressed;
        }

        /// <summary>
        /// Reverses the pressed flip from onPressed and, for sticky keys only, toggles on at each
        /// release; the inside argument does not affect the result.
        /// </summary>
        public void onReleased(bool inside)
        {
            pressed = !pressed;
            if (sticky)
            {
                on = !on;
            }
        }

        /// <summary>
        /// Counts commas first to size the array, then tokenizes on commas and parses each token as
        /// decimal, or as hexadecimal when it has a 0x prefix in either case. For "0x41,66" the
        /// count is 2 and the result is {65, 66}. An empty string yields an empty array.
        /// </summary>
        int[] parseCSV(string value)
        {
            int count = 0;
            int lastIndex = 0;
            if (value.Length > 0)
            {
                count++;
                while ((lastIndex = value.IndexOf(",", lastIndex + 1)) > 0)
                {
                    count++;
                }
            }

            int[] values = new int[count];
            count = 0;
            var st = new StringTokenizer(value, ",");
            while (st.HasMoreTokens)
            {
                try
                {
                    string strKeyCode = st.NextToken();
                    if (strKeyCode.ToLower().StartsWith("0x"))
                    {
                        values[count++] = Java.Lang.Integer.ParseInt(strKeyCode.ToLower().Replace("0x", ""), 16);
                    }
                    else
                    {
                        values[count++] = Java.Lang.Integer.ParseInt(strKeyCode);
                    }
                }
                catch (Java.Lang.NumberFormatException e)
                {
                    Log.Error("Error parsing keycodes " + e.StackTrace);
                }
            }

            return values;
        }
    }
}
