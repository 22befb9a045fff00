/*
 * Rebuilds the application's menu bar from a MenusDto on the main thread. Before the rebuild,
 * RenderMenus clears every top-level item except the one titled DEFAULT_ITEM, which keeps the bar
 * from being empty. It then builds each top menu in Order through the recursive MakeSubMenus and
 * afterwards drops the placeholder. MakeChild creates the items, and enabled ones send an
 * ActionContext to the presenter input when clicked.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using AppKit;

#nullable disable

namespace WorkSpacesClient.macOS.Menu
{
    public class WorkSpacesMenu : IMenuPresenterOutput
    {
        private readonly IMenuPresenterInput _menuPresenterInput;
        private const string DEFAULT_ITEM = "WorkSpacesClient.macOS";

        public WorkSpacesMenu(IMenuPresenterInput menuPresenterInput)
        {
            _menuPresenterInput = menuPresenterInput;
        }

        void RenderMenus(MenusDto menus)
        {
            NSMenu menu = NSApplication.SharedApplication.Menu;
            foreach (NSMenuItem item in menu.Items)
            {
                if (!item.Title.Equals(DEFAULT_ITEM))
                {
                    menu.RemoveItem(item);
                }
            }
            List<MenuDto> mainMenus = menus.Menu;
            // Sorts the DTO's own list in place, ascending by Order.
            mainMenus.Sort((MenuDto x, MenuDto y) => x.Order.CompareTo(y.Order));
            foreach (MenuDto item in mainMenus)
            {
                MakeSubMenus(menu, item);
            }
            foreach (NSMenuItem item in menu.Items)
            {
                if (item.Title.Equals(DEFAULT_ITEM))
                {
                    menu.RemoveItem(item);
                }
            }
        }

        /// <summary>
        /// A menu with no child items adds nothing. Otherwise the parent's Title becomes this
        /// item's Text, or TextId when Text is null.
        /// </summary>
        void MakeSubMenus(NSMenu menuParent, MenuDto menuItem)
        {
            List<MenuDto> items = menuItem.MenuItems;
            if (items.Count == 0)
            {
                return;
            }
            var menuParentText = menuItem.Text ?? menuItem.TextId;
            menuParent.Title = menuParentText;
            items.Sort((MenuDto x, MenuDto y) => x.Order.CompareTo(y.Order));
            // Ensures the submenu item is attached to the parent only once, on the first visible
            // child. If no child is visible, nothing is attached, though the parent's Title has
            // already been changed.
            bool isMenuTitle = true;
            NSMenu subMenus = new NSMenu();
            subMenus.Title = menuParentText;
            foreach (MenuDto item in items)
            {
                // Only EnhancedBool.True shows an item; any other value skips it.
                if (item.Visible != EnhancedBool.True)
                {
                    continue;
                }
                if (isMenuTitle)
                {
                    NSMenuItem submenu = new NSMenuItem(menuParentText)
                    {
                        Title = menuParentText,
                        Submenu = subMenus
                    };
                    // Remove the menu item that has the same name as the parent menu.
                    NSMenuItem existingItem = menuParent.ItemWithTitle(submenu.Title);
                    // Replacing a same-titled item avoids duplicates. In the recursive call it
                    // also swaps the leaf that MakeChild just added, for example "View", for a
                    // "View" item that carries its submenu and has no Activated handler.
                    if (existingItem != null)
                    {
                        menuParent.RemoveItem(existingItem);
                    }
                    menuParent.AddItem(submenu);
                    isMenuTitle = false;
                }
                NSMenuItem menuItemObj = MakeChild(item);
                subMenus.AddItem(menuItemObj);
                // Recurses with subMenus as the parent, so an item with children becomes a nested
                // submenu and sets subMenus' Title to its own text.
                MakeSubMenus(subMenus, item);
            }
        }

        NSMenuItem MakeChild(MenuDto menuItemObj)
        {
            if (menuItemObj.IsSeparator)
            {
                return NSMenuItem.SeparatorItem;
            }
            var menuItemText = menuItemObj.Text ?? menuItemObj.TextId;
            NSMenuItem menuItem = new NSMenuItem(menuItemText)
            {
                Title = menuItemText
            };
            // Items that are not enabled are still added, but clicking them sends nothing to the
            // presenter.
            if (menuItemObj.Enabled == EnhancedBool.True)
            {
                // Execute register action.
                menuItem.Activated += (sender, e) =>
                {
                    // The action name and handler are read from the captured DTO when the click
                    // happens.
                    ActionContext actionContext = new ActionContext()
                    {
                        ActionName = menuItemObj.ActionName,
                        ActionHandler = menuItemObj.ActionHandler
                    };
                    _menuPresenterInput.OnMenuItemClick(actionContext);
                };
            }
            if (menuItemObj.MenuId == MenuIdentifier.QUIT_WORKSPACE)
            {
                // AppKit's default modifier for a key equivalent is Command, so this gives the
                // quit item Command-Q.
                menuItem.KeyEquivalent = "q";
            }
            return menuItem;
        }

        public void RenderMenu(MenusDto menu)
        {
            // Menu changes run on the main thread, which AppKit requires.
            NSApplication.SharedApplication.InvokeOnMainThread(() =>
            {
                RenderMenus(menu);
            });
        }
    }
}
