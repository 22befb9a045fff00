/*
 * Keeps the list of windows that show the menu and the latest menu model, and rebuilds every
 * window's menu bars from that model on the GTK main loop. RenderMenu stores a new model and
 * redraws all registered windows. RegisterWindow draws the current model into a newly added
 * window. Each redraw drops the old items and builds visible items recursively. Leaf items pass
 * their action to the presenter when clicked.
 */
using System.Collections.Generic;
using System.Linq;
using Gtk;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.MenuUseCase;

/// <summary>
/// Draws the evaluated menu template into the menu bars of every registered window. A click on an
/// item hands its action name and handler to the menu presenter.
/// </summary>
public class GtkMenu : IGtkMenuPresenterOutput
{
    private readonly IMenuPresenterInput _menuPresenter;
    /// <summary>
    /// Holds each window at most once; it is read on the main loop and changed by RegisterWindow
    /// and UnregisterWindow.
    /// </summary>
    private readonly List<IGtkWindowWithMenu> _windows = new List<IGtkWindowWithMenu>();
    /// <summary>
    /// The latest model, kept so that a window registered later gets the same menu. It stays null
    /// until the first RenderMenu.
    /// </summary>
    private MenusDto _menus;

    public GtkMenu(IMenuPresenterInput menuPresenter)
    {
        _menuPresenter = menuPresenter;
    }

    public void RegisterWindow(IGtkWindowWithMenu window)
    {
        if (!_windows.Contains(window))
        {
            _windows.Add(window);
        }
        // The draw runs on the main loop even when the window was already registered, so its bars
        // are rebuilt from the stored model.
        Application.Invoke((sender, args) => Render(window));
    }

    public void UnregisterWindow(IGtkWindowWithMenu window)
    {
        _windows.Remove(window);
    }

    public void RenderMenu(MenusDto menu)
    {
        _menus = menu;
        // Menu state changes arrive from any thread; GTK widgets are only touched on its own.
        Application.Invoke((sender, args) =>
        {
            // Iterates over a copy, so a window registered or removed while the loop runs does not
            // break the enumeration.
            foreach (var window in _windows.ToList())
            {
                Render(window);
            }
        });
    }

    private void Render(IGtkWindowWithMenu window)
    {
        // Before any model has arrived, the window's existing menu items are left as they are.
        if (_menus?.Menu == null)
        {
            return;
        }

        foreach (var menuBar in window.Menus)
        {
            foreach (var child in menuBar.Children)
            {
                // Old items are removed and destroyed before the rebuild, so items are never
                // appended twice.
                menuBar.Remove(child);
                child.Destroy();
            }

            // Only top-level entries whose Visible is True are drawn. Any other EnhancedBool value
            // hides the entry.
            foreach (var menu in _menus.Menu.Where(m => m.Visible == EnhancedBool.True))
            {
                menuBar.Append(CreateItem(menu));
            }
            menuBar.ShowAll();
        }
    }

    private Widget CreateItem(MenuDto menu)
    {
        if (menu.IsSeparator)
        {
            return new SeparatorMenuItem();
        }

        // An item can be clicked only when Enabled is True. Any other value greys it out.
        var item = new MenuItem(menu.Text)
        {
            Sensitive = menu.Enabled == EnhancedBool.True,
            TooltipText = menu.Description,
        };

        // An item with sub-items opens a submenu and gets no click handler of its own. Its hidden
        // children are skipped, as at the top level.
        if (menu.MenuItems != null && menu.MenuItems.Count > 0)
        {
            var subMenu = new Menu();
            foreach (var subItem in menu.MenuItems.Where(m => m.Visible == EnhancedBool.True))
            {
                subMenu.Append(CreateItem(subItem));
            }
            item.Submenu = subMenu;
        }
        else if (menu.ActionHandler != null)
        {
            // A leaf without an ActionHandler is drawn but does nothing. For the other leaves, the
            // action name and handler captured here are sent to the presenter on each click.
            item.Activated += (sender, args) => _menuPresenter.OnMenuItemClick(
                new ActionContext { ActionName = menu.ActionName, ActionHandler = menu.ActionHandler });
        }

        return item;
    }
}
