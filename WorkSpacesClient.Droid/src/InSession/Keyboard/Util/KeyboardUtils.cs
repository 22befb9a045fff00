/*
 * Wraps an activity and its input method manager to check whether the soft keyboard applies,
 * estimate the keyboard's height from the visible window frame, and toggle the soft input.
 * IsKeyboardOpen changes only when ToggleKeyboard flips it and is not read back from the system.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;

namespace WorkSpacesClient.Droid.InSession.Keyboard.Util
{
    public class KeyboardUtils
    {
        private const string NAVIGATION_BAR_HEIGHT = "navigation_bar_height";
        private const string RESOURCE_TYPE_DIMEN = "dimen";
        private const string NAVIGATION_BAR_PACKAGE = "android";


        private readonly Activity mActivity;
        private readonly InputMethodManager mIme;

        public bool IsKeyboardOpen { get; set; }

        public KeyboardUtils(Activity activity, InputMethodManager ime)
        {
            mActivity = activity;
            mIme = ime;
        }

        public bool IsSoftKeyboard()
        {
            var configuration = mActivity.Resources.Configuration;
            // True when the hardware keyboard is hidden or its state is undefined, that is,
            // anything other than No.
            return configuration.HardKeyboardHidden != HardKeyboardHidden.No;
        }

        /// <summary>
        /// Height is the space below the visible frame: e.g. root height 2000 with a visible bottom
        /// of 1200 gives 800. In multi-window mode the system navigation bar height is also
        /// subtracted when that dimension resource exists; if the lookup returns 0, nothing extra
        /// is subtracted.
        /// </summary>
        public int GetKeyboardHeight(View root, bool isMultiWindow)
        {
            var result = 0;

            Rect rect = new Rect();
            root.GetWindowVisibleDisplayFrame(rect);
            var screenHeight = root.RootView.Height;

            if (isMultiWindow)
            {
                var resources = mActivity.Resources;
                var resourceId = mActivity.Resources.GetIdentifier(NAVIGATION_BAR_HEIGHT, RESOURCE_TYPE_DIMEN, NAVIGATION_BAR_PACKAGE);
                var navigationBarHeight = 0;

                if (resourceId > 0)
                {
                    navigationBarHeight = resources.GetDimensionPixelSize(resourceId);
                }

                result = screenHeight - navigationBarHeight - rect.Bottom;
            }
            else
            {
                result = screenHeight - rect.Bottom;
            }

            return result;
        }

        public void ToggleKeyboard()
        {
            // Uses the forced show flag with no hide flags; the local flag flips whatever the
            // actual resulting keyboard state is.
            mIme.ToggleSoftInputFromWindow(mActivity.Window.DecorView.ApplicationWindowToken, ShowSoftInputFlags.Forced, HideSoftInputFlags.None);
            IsKeyboardOpen = !IsKeyboardOpen;
        }
    }
}
