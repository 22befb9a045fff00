/*
 * Base type for drawer menu rows. It holds the activity, presenter input, DTO and child list used
 * by subclasses, and builds an action context from the DTO; subclasses set the view type and the
 * click behavior.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuPanel;

namespace WorkSpacesClient.Droid.Menu.SubMenu.MenuItem
{
    public abstract class MenuEntry : Java.Lang.Object
    {
        /// <summary>
        /// These values double as adapter view types, so they must stay within 0 to ViewTypeCount
        /// minus one.
        /// </summary>
        public const int TypeDivider = 0;
        public const int TypeItem = 1;

        protected readonly MainActivity Activity;
        protected readonly IMenuPresenterInput MenuPresenterInput;
        protected readonly ActionContext ActionContext;
        public abstract int Type { get; }

        public abstract void Click();

        public List<MenuEntry> SubmenuItemList { get; }
        public MenuDto SubMenuDto { get; }

        public MenuEntry(MainActivity activity, IMenuPresenterInput menuPresenterInput, MenuDto subMenuDto, List<MenuEntry> submenuItemList)
        {
            Activity = activity;
            MenuPresenterInput = menuPresenterInput;
            SubMenuDto = subMenuDto;
            SubmenuItemList = submenuItemList;
            // The null-conditionals let a divider, built with a null DTO, still get an
            // ActionContext with null fields.
            ActionContext = new ActionContext {ActionName = subMenuDto?.ActionName, ActionHandler = subMenuDto?.ActionHandler};
        }
    }
}
