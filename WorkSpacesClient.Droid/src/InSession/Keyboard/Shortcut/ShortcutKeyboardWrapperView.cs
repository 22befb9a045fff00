/*
 * Shows a shortcut keyboard as one horizontally scrolling row of inflated key views, one per
 * ShortcutKey, with each view's Tag holding its key. Plain keys report clicks to the listener
 * along with the current alt and ctrl state. Alt and ctrl keys instead toggle that state in the
 * KeyboardHandler and recolour their indicator. The handler must be set before any key is clicked
 * or resetModifiers is called; the listener may stay unset. resetModifiers and scrollToKey depend
 * on the child views being in the same order as getKeys, which setKeyboard establishes.
 */
using Android.Content;
using Android.Content.Res;
using Android.Opengl;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using static Android.Graphics.Drawables.Drawable;
using static WorkSpacesClient.Droid.InSession.Keyboard.Shortcut.ShortcutKeyboardWrapperView;
using System;
using Android.Graphics.Drawables;
using View = Android.Views.View;

namespace WorkSpacesClient.Droid.InSession.Keyboard.Shortcut
{
    public class ShortcutKeyboardWrapperView : HorizontalScrollView
    {
        /// <summary>
        /// Resource ids for the background, the per-key layout with its label and indicator views,
        /// and the indicator colours for on and off.
        /// </summary>
        private const int KEYBOARD_BACKGROUND_DRAWABLE = Resource.Color.shortcutKeyboardBackground;
        private const int SHORTCUT_KEY_LAYOUT = Resource.Layout.shortcut_key;
        private const int BUTTON_LABEL_ID = Resource.Id.shortcut_key_label;
        private const int INDICATOR_ID = Resource.Id.shortcut_key_indicator;
        private const int INDICATOR_ON_DRAWABLE = Resource.Color.shortcutKeyIndicatorOn;
        private const int INDICATOR_OFF_DRAWABLE = Resource.Color.shortcutKeyIndicatorOff;

        private ShortcutKeyboardData mShortcutKeyboardData;
        private LinearLayout mLinearLayout;
        private ShortcutKeyboardListener mListener;
        private KeyboardHandler mKeyboardHandler;

        public ShortcutKeyboardWrapperView(Context context) : base(context)
        {
            init(context);
        }

        public ShortcutKeyboardWrapperView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context);
        }

        public ShortcutKeyboardWrapperView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            init(context);
        }

        /// <summary>
        /// The row is the scroll view's only child, since a HorizontalScrollView hosts a single
        /// direct child; the scrollbar is hidden.
        /// </summary>
        private void init(Context context)
        {
            mLinearLayout = new LinearLayout(context);
            mLinearLayout.Orientation = Android.Widget.Orientation.Horizontal;
            AddView(mLinearLayout);
            SetBackgroundResource(KEYBOARD_BACKGROUND_DRAWABLE);
            HorizontalScrollBarEnabled = false;
        }

        protected override bool OnRequestFocusInDescendants(int direction, Rect previouslyFocusedRect)
        {
            // Make sure that our focus is always hold by internal keyboard key.  
            return true;
        }

        /// <summary>
        /// Rebuilds the row from scratch, so calling this again replaces the earlier keys and their
        /// click handlers.
        /// </summary>
        public void setKeyboard(ShortcutKeyboardData shortcutKeyboardData)
        {
            mShortcutKeyboardData = shortcutKeyboardData;
            mLinearLayout.RemoveAllViews();

            foreach (ShortcutKey shortcutKey in mShortcutKeyboardData.getKeys())
            {
                var inflater = LayoutInflater.From(Context);
                // Inflated with the row as parent to get layout params but not attached; AddView
                // below adds it once its handlers are set.
                var keyboardButton = (RelativeLayout)inflater.Inflate(SHORTCUT_KEY_LAYOUT, mLinearLayout, false);

                var label = (TextView)keyboardButton.FindViewById(BUTTON_LABEL_ID);
                label.Text = shortcutKey.label;
                // Handlers read the key back from Tag rather than capturing the loop variable.
                keyboardButton.Tag = shortcutKey;

                // Setup press action
                if (!shortcutKey.sticky)
                {
                    // Plain key: modifiers are read at click time, so an alt or ctrl toggled on
                    // earlier is sent along; nothing is sent without a listener.
                    keyboardButton.Click += (object sender, EventArgs args) =>
                        {
                            var view = (View)sender;
                            ShortcutKey key = (ShortcutKey)view.Tag;

                            if (mListener != null)
                            {
                                mListener.onShortcutKeyPressed(key, mKeyboardHandler.isAltPressed(), mKeyboardHandler.isCtrlPressed());
                            }
                        };
                }
                else
                {
                    // Initialize toggle sticky key background
                    var indicator = keyboardButton.FindViewById(INDICATOR_ID);
                    // Only sticky keys show an indicator, and its colour reflects on.
                    indicator.Visibility = ViewStates.Visible;

                    keyboardButton.Click += (object v, EventArgs args) =>
                        {
                            var view = (View) v;
                            ShortcutKey key = (ShortcutKey) view.Tag;

                            // The handler holds the modifier state: its flag is flipped and key.on
                            // copies it back, so a key with both alt and ctrl set toggles only
                            // alt.
                            if (key.alt)
                            {
                                var altPressed = !mKeyboardHandler.isAltPressed();
                                mKeyboardHandler.setAltPressed(altPressed);
                                key.on = mKeyboardHandler.isAltPressed();
                            }
                            else if (key.ctrl)
                            {
                                var ctrlPressed = !mKeyboardHandler.isCtrlPressed();
                                mKeyboardHandler.setCtrlPressed(ctrlPressed);
                                key.on = mKeyboardHandler.isCtrlPressed();
                            }

                            // Toggle the button background
                            view.FindViewById(INDICATOR_ID).SetBackgroundResource(key.on ? INDICATOR_ON_DRAWABLE : INDICATOR_OFF_DRAWABLE);
                        };
                }

                mLinearLayout.AddView(keyboardButton);
            }
        }

        public void setKeyboardHandler(KeyboardHandler keyboardHandler)
        {
            mKeyboardHandler = keyboardHandler;
        }

        public void setShortcutKeyListener(ShortcutKeyboardListener listener)
        {
            mListener = listener;
        }

        /// <summary>
        /// Clears both modifiers in the handler and turns every sticky key off with the off colour;
        /// plain keys are skipped by the sticky check.
        /// </summary>
        public void resetModifiers()
        {
            mKeyboardHandler.setAltPressed(false);
            mKeyboardHandler.setCtrlPressed(false);

            for (var i = 0; i < mLinearLayout.ChildCount; i++)
            {
                var key = mLinearLayout.GetChildAt(i);
                var shortcutKey = (ShortcutKey)key.Tag;

                if (shortcutKey.sticky)
                {
                    shortcutKey.on = false;
                    key.FindViewById(INDICATOR_ID).SetBackgroundResource(INDICATOR_OFF_DRAWABLE);
                }
            }
        }

        /// <summary>
        /// Finds the first key whose label equals the argument and scrolls the least needed to show
        /// it. If its right edge is past the visible area, the right edges are aligned; if its left
        /// edge is before it, the left edges are aligned; otherwise nothing moves. E.g. width 500
        /// at ScrollX 0 and a key ending at 700 scrolls to 200. No match leaves the scroll position
        /// unchanged.
        /// </summary>
        public void scrollToKey(string label, bool useSmoothScrolling)
        {
            var index = 0;

            foreach (var key in this.mShortcutKeyboardData.getKeys())
            {
                // The child index advances together with the key list, relying on setKeyboard
                // having added the children in key order.
                var view = this.mLinearLayout.GetChildAt(index++);

                if (key.label.Equals(label))
                {
                    if (view.Right > this.ScrollX + this.Width)
                    {
                        if (useSmoothScrolling)
                        {
                            this.SmoothScrollTo(view.Right - this.Width, 0);
                        }
                        else
                        {
                            this.ScrollTo(view.Right - this.Width, 0);
                        }
                    }
                    else if (view.Left < this.ScrollX)
                    {
                        if (useSmoothScrolling)
                        {
                            this.SmoothScrollTo(view.Left, 0);
                        }
                        else
                        {
                            this.ScrollTo(view.Left, 0);
                        }
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Callback for non-sticky key clicks, given the modifier state at the moment of the click.
        /// </summary>
        public interface ShortcutKeyboardListener
        {
            void onShortcutKeyPressed(ShortcutKey shortcutKey, bool alt, bool ctrl);
        }
    }
}
