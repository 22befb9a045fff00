/*
 * Controls the side navigation drawer. It hosts the main menu panel fragment, turns presenter menu
 * data into a filtered tree of menu entries, and tracks which panel and button hold focus for
 * keyboard and accessibility navigation. SyncMenu rebuilds the entry list and publishes it through
 * MenuUpdate, and closing the drawer raises ResetMenu. Submenu state is pushed in from outside
 * through SetSubMenuOpened and SetSubMenuPanelFragment. The focus helpers use the submenu panel
 * only while that flag is set.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Droid.Menu.Gesture;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuItem;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuPanel;

namespace WorkSpacesClient.Droid.Menu
{
    public class MenuHandler
    {
        /// <summary>
        /// When the drawer opens and a pointer press is still cached here, the session view
        /// receives a mouse-up at those coordinates and the cache is cleared.
        /// </summary>
        public MotionEvent.PointerCoords CachedMouseDownCoords { private get; set; }

        private readonly MainActivity _activity;
        private readonly DrawerLayout _drawerLayout;
        private IMenuPresenterInput _menuPresenterInput;
        private MouseRevealDetector _mouseRevealDetector;

        private MainMenuPanelFragment _mainMenuPanelFragment;
        private SubMenuPanelFragment _subMenuPanelFragment;
        /// <summary>
        /// This list is handed to the main panel at construction. SyncMenu later assigns a new list
        /// to this field, so the panel sees later lists only through MenuUpdate.
        /// </summary>
        private List<MenuEntry> _mainMenuList = new List<MenuEntry>();
        private bool subMenuOpened;

        public EventHandler<List<MenuEntry>> MenuUpdate;
        public EventHandler ResetMenu;

        public MenuHandler(MainActivity activity)
        {
            _activity = activity;
            _menuPresenterInput = _activity.Bootstrap.Resolve<IMenuPresenterInput>();

            _drawerLayout = _activity.FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _mouseRevealDetector = new MouseRevealDetector(_drawerLayout);

            // The main panel is placed into the menu_panel container once, when the handler is
            // built.
            _mainMenuPanelFragment = new MainMenuPanelFragment(_mainMenuList);
            var fragmentTransaction = _activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.menu_panel, _mainMenuPanelFragment);
            fragmentTransaction.CommitAllowingStateLoss();

            subMenuOpened = false;

            _drawerLayout.DrawerOpened += (a, b) =>
            {
                if (CachedMouseDownCoords != null)
                {
                    Log.Debug("Trying to cancel the single finger tap");
                    _activity.CurrentInSessionFragment?.onMouseUp(CachedMouseDownCoords, null);
                    CachedMouseDownCoords = null;
                }

                // The drawer is exposed to accessibility services only while it is open. Both
                // accessibility focus and input focus then move to the close button.
                _drawerLayout.ImportantForAccessibility = ImportantForAccessibility.Yes;
                SetCloseButtonFocus();
                RequestCloseButtonFocus();
            };
            _drawerLayout.DrawerClosed += (a, b) =>
            {
                _drawerLayout.ImportantForAccessibility = ImportantForAccessibility.No;
                // Raised with a null sender and null arguments.
                ResetMenu?.Invoke(null, null);
            };
        }

        public void ProcessEvent(MotionEvent motionEvent)
        {
            _mouseRevealDetector.ProcessEvent(motionEvent);
        }

        public void SyncMenu(List<MenuDto> menus)
        {
            _mainMenuList = BuildVisibleMenuItemList(menus);
            MenuUpdate?.Invoke(null, _mainMenuList);
        }

        public void OpenDrawer()
        {
            _drawerLayout.OpenDrawer(GravityCompat.Start);
        }

        public void CloseDrawer()
        {
            _drawerLayout.CloseDrawer(GravityCompat.Start);
        }

        public bool GetDrawerState()
        {
            return _drawerLayout.IsDrawerOpen(GravityCompat.Start);
        }

        private List<MenuEntry> BuildVisibleMenuItemList(List<MenuDto> menus)
        {
            List<MenuEntry> entries = new List<MenuEntry>();

            // Order is kept, and the checks run in sequence: hidden, then separator, then action,
            // then group. An entry with an action handler becomes a leaf even if it also has child
            // items.
            foreach (var menu in menus)
            {
                // Anything other than EnhancedBool.True counts as hidden, including an unknown
                // value.
                if (menu.Visible != EnhancedBool.True) continue;
                if (menu.IsSeparator)
                {
                    entries.Add(new DividerMenuEntry());
                    continue;
                }

                if (!menu.ActionHandler.IsNullOrEmpty())
                {
                    entries.Add(new ActionMenuEntry(_activity, _menuPresenterInput, menu));
                    continue;
                }

                // A group's children are filtered recursively. For example, a group whose children
                // are all hidden yields an empty list and is dropped entirely.
                var visibleItems = BuildVisibleMenuItemList(menu.MenuItems);
                if (!visibleItems.IsNullOrEmpty())
                {
                    entries.Add(new ExpandingMenuEntry(_activity, menu, visibleItems));
                }
            }

            return entries;
        }

        public void SetCloseButtonFocus()
        {
            // Sets accessibility focus for screen readers, which is separate from the input focus
            // set by RequestCloseButtonFocus.
            _mainMenuPanelFragment.GetNavigationButton().PerformAccessibilityAction(Android.Views.Accessibility.Action.AccessibilityFocus, null);
        }

        public void RequestCloseButtonFocus()
        {
            _mainMenuPanelFragment.GetNavigationButton().RequestFocus();
        }

        public bool IsCloseButtonFocused()
        {
            return _mainMenuPanelFragment.GetNavigationButton().IsFocused;
        }

        public void RequestMenuListFocus()
        {
            // The submenu branch depends on SetSubMenuOpened. Callers must register the fragment
            // through SetSubMenuPanelFragment before setting the flag.
            if (IsSubMenuOpened())
            {
                _subMenuPanelFragment.GetMenuListView().RequestFocus();
                return;
            }

            _mainMenuPanelFragment.GetMenuListView().RequestFocus();
        }

        public bool IsListViewFocused()
        {
            if (IsSubMenuOpened())
            {
                return _subMenuPanelFragment.GetMenuListView().IsFocused;
            }

            return _mainMenuPanelFragment.GetMenuListView().IsFocused;
        }

        public void SetSubMenuOpened(bool opened)
        {
            subMenuOpened = opened;
        }

        public bool IsSubMenuOpened()
        {
            return subMenuOpened;
        }

        public void SetSubMenuPanelFragment(SubMenuPanelFragment fragment)
        {
            _subMenuPanelFragment = fragment;
        }

        public bool IsSubMenuNavigationButtonFocused()
        {
            // Returns false while no submenu panel has been registered.
            return _subMenuPanelFragment != null && _subMenuPanelFragment.GetNavigationButton().IsFocused;
        }

        public void RequestSubMenuNavigationButtonFocus()
        {
            _subMenuPanelFragment?.GetNavigationButton().RequestFocus();
        }
    }
}
