/*
 * Lets a panel be closed by swiping: a rightward swipe reported by the SwipeDetector base
 * dismisses the panel given at construction.
 */
using Android.Content;
using Android.Views;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuPanel;
using WorkSpacesClient.Droid.Util;

namespace WorkSpacesClient.Droid.Menu.SubMenu
{
    public class MenuSwipeDetector : SwipeDetector
    {
        private BaseMenuPanelFragment _fragment;
        public MenuSwipeDetector(Context context, BaseMenuPanelFragment fragment) : base(context)
        {
            _fragment = fragment;
        }

        public override void OnSwipeRight()
        {
            _fragment.Dismiss();
        }
    }
}
