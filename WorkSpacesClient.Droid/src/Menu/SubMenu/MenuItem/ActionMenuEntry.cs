/*
 * A menu row that runs an action: a tap hands the entry's action context to the menu presenter,
 * then closes the navigation drawer.
 */
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using System;

namespace WorkSpacesClient.Droid.Menu.SubMenu.MenuItem
{
    public class ActionMenuEntry : MenuEntry
    {
        public ActionMenuEntry(MainActivity activity, IMenuPresenterInput menuPresenterInput, MenuDto subMenuDto) 
            : base(activity, menuPresenterInput, subMenuDto, null)
        {
        }

        public override int Type => TypeItem;

        public override void Click()
        {
            MenuPresenterInput.OnMenuItemClick(ActionContext);
            Activity.MenuHandler.CloseDrawer();
        }
    }
}
