/*
 * A menu row that owns a child list; tapping it slides a new sub-menu panel holding that list over
 * the drawer.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuPanel;

namespace WorkSpacesClient.Droid.Menu.SubMenu.MenuItem
{
    public class ExpandingMenuEntry : MenuEntry
    {
        public ExpandingMenuEntry(MainActivity activity, MenuDto subMenuDto, List<MenuEntry> submenuItemList) 
            : base(activity, null, subMenuDto, submenuItemList)
        {
        }

        public override int Type => TypeItem;

        public override void Click()
        {
            // The panel receives this entry's DTO, and its MenuId later lets the panel find its
            // updated contents.
            var fragment = new SubMenuPanelFragment(SubMenuDto, SubmenuItemList);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.SetCustomAnimations(Resource.Animation.slide_in_right, Resource.Animation.slide_in_left);
            transaction.Add(Resource.Id.drawer_container, fragment).AddToBackStack(null);
            // Allowing state loss avoids an exception after the activity state is saved, but the
            // change may then be lost on restore.
            transaction.CommitAllowingStateLoss();
        }
    }
}
