/*
 * Loads a row of shortcut keys from an XML layout resource. It holds the display size and default
 * key dimensions that each ShortcutKey reads while it is being built. loadKeyboard walks the
 * parser: a keyboard element overwrites the defaults, and each key element builds a ShortcutKey
 * and appends it. The end of a key advances the running x position and the recorded total width.
 * getDimensionOrFraction is the shared resolver both classes use to turn an attribute into pixels.
 */
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Java.Lang;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;
using String = System.String;

namespace WorkSpacesClient.Droid.InSession.Keyboard.Shortcut
{
    public class ShortcutKeyboardData
    {
        private static readonly string TAG_KEYBOARD = "ShortcutKeyboard";
        private static readonly string TAG_KEY = "Key";

        /// <summary>
        /// Defaults are public because ShortcutKey reads them directly as its fallback sizes.
        /// </summary>
        public int mDefaultHorizontalGap;
        public int mDefaultWidth;
        public int mDefaultHeight;
        /// <summary>
        /// Totals are filled in by loadKeyboard and exposed through getHeight and getMinWidth.
        /// </summary>
        private int mTotalHeight;
        private int mTotalWidth;
        private List<ShortcutKey> mKeys;
        public int mDisplayWidth;
        public int mDisplayHeight;

        /// <summary>
        /// Uses the given size as the display area. Defaults start as square keys a tenth of the
        /// width wide, e.g. width 1080 gives 108 by 108. They are set before loadKeyboard because
        /// keys copy them.
        /// </summary>
        public ShortcutKeyboardData(Context context, int xmlLayoutResId, int width, int height)
        {
            mDisplayWidth = width;
            mDisplayHeight = height;
            mDefaultHorizontalGap = 0;
            mDefaultWidth = mDisplayWidth / 10;
            mDefaultHeight = mDefaultWidth;
            mKeys = new List<ShortcutKey>();
            loadKeyboard(context, context.Resources.GetXml(xmlLayoutResId));
        }

        /// <summary>
        /// Same as the sized constructor, but takes the full screen pixel size from the display
        /// metrics.
        /// </summary>
        public ShortcutKeyboardData(Context context, int xmlLayoutResId)
        {
            var dm = context.Resources.DisplayMetrics;
            mDisplayWidth = dm.WidthPixels;
            mDisplayHeight = dm.HeightPixels;
            mDefaultHorizontalGap = 0;
            mDefaultWidth = mDisplayWidth / 10;
            mDefaultHeight = mDefaultWidth;
            mKeys = new List<ShortcutKey>();
            loadKeyboard(context, context.Resources.GetXml(xmlLayoutResId));
        }

        public List<ShortcutKey> getKeys()
        {
            return mKeys;
        }

        protected int getHorizontalGap()
        {
            return mDefaultHorizontalGap;
        }

        protected void setHorizontalGap(int gap)
        {
            mDefaultHorizontalGap = gap;
        }

        protected int getKeyHeight()
        {
            return mDefaultHeight;
        }

        protected void setKeyHeight(int height)
        {
            mDefaultHeight = height;
        }

        protected int getKeyWidth()
        {
            return mDefaultWidth;
        }

        protected void setKeyWidth(int width)
        {
            mDefaultWidth = width;
        }

        public int getHeight()
        {
            return mTotalHeight;
        }

        public int getMinWidth()
        {
            return mTotalWidth;
        }

        /// <summary>
        /// Factory through which loadKeyboard builds every key; x and y are handed to the
        /// ShortcutKey constructor.
        /// </summary>
        protected ShortcutKey createKeyFromXml(Resources res, ShortcutKeyboardData parent, int x, int y, XmlReader parser)
        {
            return new ShortcutKey(res, parent, x, y, parser);
        }

        private void loadKeyboard(
            Context context,
            XmlReader parser)
        {
            // inKey links a key start element to the next end element, so only the end of a key
            // moves x along.
            bool inKey = false;
            int x = 0;
            int y = 0;
            ShortcutKey key = null;
            Resources res = context.Resources;
            try
            {
                while (parser.Read())
                {
                    if (parser.IsStartElement())
                    {
                        string tag = parser.Name;
                        if (TAG_KEY.Equals(tag))
                        {
                            inKey = true;
                            // Key attributes are resolved against the defaults as they stand at
                            // this moment, so a keyboard element must come before its keys to
                            // affect them.
                            key = createKeyFromXml(res, this, x, y, parser);
                            mKeys.Add(key);
                        }
                        else if (TAG_KEYBOARD.Equals(tag))
                        {
                            parseKeyboardAttributes(res, parser);
                        }
                    }
                    else if (parser.NodeType == XmlNodeType.EndElement)
                    {
                        if (inKey)
                        {
                            inKey = false;
                            // x advances by the key's gap plus its width; e.g. two 108-pixel keys
                            // with no gap end at 216, which becomes mTotalWidth.
                            x += key.gap + key.width;
                            if (x > mTotalWidth)
                            {
                                mTotalWidth = x;
                            }
                        }
                    }
                }
            }
            catch (Java.Lang.Exception e)
            {
                Log.Error("Parse error:" + e);
                e.PrintStackTrace();
            }
            mTotalHeight = y;
        }

        private void parseKeyboardAttributes(Resources res, XmlReader parser)
        {
            var a = res.ObtainAttributes(Android.Util.Xml.AsAttributeSet(parser), Resource.Styleable.ShortcutKeyboard);
            // Missing attributes fall back to a tenth of the display width, 50 pixels of height
            // and no gap.
            mDefaultWidth = ShortcutKeyboardData.getDimensionOrFraction(a, Resource.Styleable.ShortcutKeyboard_keyWidth, mDisplayWidth, mDisplayWidth / 10);
            mDefaultHeight = ShortcutKeyboardData.getDimensionOrFraction(a, Resource.Styleable.ShortcutKeyboard_keyHeight, mDisplayHeight, 50);
            mDefaultHorizontalGap = ShortcutKeyboardData.getDimensionOrFraction(a, Resource.Styleable.ShortcutKeyboard_horizontalGap, mDisplayWidth, 0);
            a.Recycle();
        }

        /// <summary>
        /// Resolves an attribute index to pixels. A dimension is converted with
        /// GetDimensionPixelOffset, and a fraction is multiplied by baseValue and rounded, e.g. 25%
        /// of 400 is 100. An absent attribute or any other value type returns defValue.
        /// </summary>
        public static int getDimensionOrFraction(TypedArray a, int index, int baseValue, int defValue)
        {
            TypedValue value = a.PeekValue(index);
            if (value == null)
            {
                return defValue;
            }
            if (value.Type == Android.Util.DataType.Dimension)
            {
                return a.GetDimensionPixelOffset(index, defValue);
            }
            else if (value.Type == Android.Util.DataType.Fraction)
            {
                return Java.Lang.Math.Round(a.GetFraction(index, baseValue, baseValue, defValue));
            }
            return defValue;
        }
    }
}
