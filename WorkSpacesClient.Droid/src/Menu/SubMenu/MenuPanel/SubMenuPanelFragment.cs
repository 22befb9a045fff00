/*
 * A nested panel that shows one expandable entry's children under that entry's title. It dismisses
 * on its back button, on a right swipe, or on the handler's ResetMenu event. While open, it tells
 * the menu handler that a sub-menu is showing, so focus is handled there. On each menu update it
 * looks up its own MenuId in the new tree, then either refreshes its title and entries or removes
 * itself if the entry is gone.
 */
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuItem;

namespace WorkSpacesClient.Droid.Menu.SubMenu.MenuPanel
{
    public class SubMenuPanelFragment : BaseMenuPanelFragment
    {
        /// <summary>
        /// Replaced on each update with the matching entry's newer DTO; null in a recreated panel.
        /// </summary>
        private MenuDto _subMenuDto;

        public SubMenuPanelFragment(MenuDto subMenuDto, List<MenuEntry> subMenuEntryList) : base(subMenuEntryList)
        {
            _subMenuDto = subMenuDto;
        }

        /// <summary>
        /// A recreated panel has no MenuDto, so HandleMenuUpdate closes it.
        /// </summary>
        public SubMenuPanelFragment() : base(new List<MenuEntry>())
        {
        }

        protected override void SetupNavigationControls()
        {
            TitleView.Text = _subMenuDto?.Text;
            NavigationButton.SetImageResource(Resource.Drawable.Menu_Back_Fill__22dp);
            NavigationButton.Click += (sender, args) => 
            {
                Dismiss();
            };
            NavigationButton.ContentDescription = LocalizedStrings.MOBILE_MENU_BACK_TEXT;

            ((MainActivity)Activity).MenuHandler.ResetMenu += HandleResetMenu;
            MenuListView.SetOnTouchListener(new MenuSwipeDetector(Context, this));

            // Moves accessibility focus and input focus to the back button, so screen-reader and
            // keyboard users start on it.
            NavigationButton.PerformAccessibilityAction(Android.Views.Accessibility.Action.AccessibilityFocus, null);
            NavigationButton.RequestFocus();

            // Move focus from persistent menu
            ((MainActivity)Activity).MenuHandler.SetSubMenuOpened(true);

            // Focus close button when user dismiss the submenu
            ((MainActivity)Activity).MenuHandler.SetSubMenuPanelFragment(this);
        }

        /// <summary>
        /// Undoes the setup: drops the ResetMenu subscription, returns focus to the close button,
        /// and clears the handler's sub-menu state.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            ((MainActivity)Activity).MenuHandler.ResetMenu -= HandleResetMenu;

            // Set accessibility focus to close button
            ((MainActivity)Activity).MenuHandler.SetCloseButtonFocus();
            ((MainActivity)Activity).MenuHandler.RequestCloseButtonFocus();

            // Move focus from persistent menu
            ((MainActivity)Activity).MenuHandler.SetSubMenuOpened(false);

            // Clear submenu panel fragment
            ((MainActivity)Activity).MenuHandler.SetSubMenuPanelFragment(null);
        }

        protected override void HandleMenuUpdate(object sender, List<MenuEntry> list)
        {
            // Example: if the MenuId this panel was opened for is missing from the new list and
            // all its nested lists, the lookup returns null and the panel is removed.
            var updatedMenuItem = _subMenuDto == null ? null : FindSubmenuById(list, _subMenuDto.MenuId);
            if (updatedMenuItem == null)
            {
                // Menu item was not found. Close the submenu
                var transaction = Activity.SupportFragmentManager.BeginTransaction();
                transaction.SetCustomAnimations(Resource.Animation.slide_out_left, Resource.Animation.slide_out_right);
                transaction.Remove(this);
                transaction.CommitAllowingStateLoss();
                return;
            }

            // The found entry's child list is shown, so the panel reflects the update rather than
            // the list given at construction.
            _subMenuDto = updatedMenuItem.SubMenuDto;
            TitleView.Text = _subMenuDto?.Text;
            RefreshMenuList(updatedMenuItem.SubmenuItemList);
        }

        private void HandleResetMenu(object sender, EventArgs eventArgs)
        {
            Dismiss();
        }

        /// <summary>
        /// Depth-first search that checks each entry before its children and returns the first
        /// match. Dividers are skipped, which also avoids reading their null DTO.
        /// </summary>
        private MenuEntry FindSubmenuById(List<MenuEntry> menuList, MenuIdentifier menuId)
        {
            foreach (var menuItem in menuList)
            {
                if (menuItem.Type != MenuEntry.TypeDivider)
                {
                    if (menuItem.SubMenuDto.MenuId.Equals(menuId))
                    {
                        return menuItem;
                    }

                    if (!menuItem.SubmenuItemList.IsNullOrEmpty())
                    {
                        var entry = FindSubmenuById(menuItem.SubmenuItemList, menuId);
                        if (entry != null)
                        {
                            return entry;
                        }
                    }
                }
            }

            return null;
        }
    }
}
