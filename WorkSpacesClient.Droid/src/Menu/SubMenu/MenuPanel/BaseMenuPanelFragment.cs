/*
 * Shared behavior for the drawer's menu panels. Each panel inflates the same layout, shows its
 * entries through a MenuListAdapter, and forwards a tap to the tapped entry's Click. While its
 * view exists, it listens to the menu handler's MenuUpdate event. Subclasses decide how an update
 * changes the panel and what the navigation button does.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuItem;

namespace WorkSpacesClient.Droid.Menu.SubMenu.MenuPanel
{
    public abstract class BaseMenuPanelFragment : Fragment
    {
        protected TextView TitleView;
        protected ImageButton NavigationButton;
        protected ListView MenuListView;

        private MenuListAdapter _listAdapter;
        /// <summary>
        /// Held only until OnViewCreated creates the adapter; later updates go straight to the
        /// adapter.
        /// </summary>
        private List<MenuEntry> _menuItemList;

        protected BaseMenuPanelFragment(List<MenuEntry> menuItemList)
        {
            _menuItemList = menuItemList;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_submenu_panel, container, false);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            NavigationButton = view.FindViewById<ImageButton>(Resource.Id.navigation_button);
            MenuListView = view.FindViewById<ListView>(Resource.Id.submenu_list);
            TitleView = view.FindViewById<TextView>(Resource.Id.navigation_title);
            _listAdapter = new MenuListAdapter(Context);
            MenuListView.Adapter = _listAdapter;
            _listAdapter.MenuList = _menuItemList;

            ((MainActivity)Activity).MenuHandler.MenuUpdate += HandleMenuUpdate;
            // The position indexes the adapter's current list, so clicks follow any refreshed
            // list.
            MenuListView.ItemClick += (sender, e) =>
            {
                var entry = _listAdapter.MenuList[e.Position];
                entry.Click();
            };
            // Called last because subclasses use the views and adapter set up above.
            SetupNavigationControls();
        }
        protected abstract void SetupNavigationControls();

        protected abstract void HandleMenuUpdate(object sender, List<MenuEntry> list);

        /// <summary>
        /// Removes only this panel, sliding it out.
        /// </summary>
        public void Dismiss()
        {
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.SetCustomAnimations(Resource.Animation.slide_out_left, Resource.Animation.slide_out_right);
            transaction.Remove(this);
            transaction.CommitAllowingStateLoss();
        }

        /// <summary>
        /// Unsubscribing here matches the subscription in OnViewCreated, so a destroyed view no
        /// longer receives menu updates.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            ((MainActivity)Activity).MenuHandler.MenuUpdate -= HandleMenuUpdate;
        }

        public ListView GetMenuListView()
        {
            return MenuListView;
        }

        /// <summary>
        /// Valid only after OnViewCreated, since the adapter is created there.
        /// </summary>
        protected void RefreshMenuList(List<MenuEntry> menuItemList)
        {
            _listAdapter.MenuList = menuItemList;
        }

        public ImageButton GetNavigationButton()
        {
            return NavigationButton;
        }
    }
}
