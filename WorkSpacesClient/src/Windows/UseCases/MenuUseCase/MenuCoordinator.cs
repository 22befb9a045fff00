using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Windows.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.MenuUseCase
{
    /// <summary>
    /// Shows the menus the menu presenter renders: in the main window, and in each session window
    /// that asks for them. A click on an enabled item goes back to the presenter with its action.
    /// </summary>
    public class MenuCoordinator : IMenuPresenterOutput
    {
        private readonly IMenuPresenterInput _menuPresenter;
        private readonly MainWindow _mainWindow;

        public MenuCoordinator(IMenuPresenterInput menuPresenter, MainWindow mainWindow)
        {
            _menuPresenter = menuPresenter;
            _mainWindow = mainWindow;
        }

        public MenusDto Menus { get; private set; }

        /// <summary>
        /// Raised on the UI thread each time new menus have been rendered.
        /// </summary>
        public event EventHandler MenuRendered;

        public void RenderMenu(MenusDto menu)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                Menus = menu;
                FillMenu(_mainWindow.MainMenu);
                MenuRendered?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Puts a fresh copy of the menus in the given menu: a WPF item lives in one menu only.
        /// </summary>
        public void FillMenu(ItemsControl menu)
        {
            menu.Items.Clear();
            foreach (var item in Visible(Menus?.Menu))
            {
                menu.Items.Add(MakeItem(item));
            }
        }

        private static IEnumerable<MenuDto> Visible(List<MenuDto> items)
        {
            return (items ?? new List<MenuDto>()).Where(item => item.Visible == EnhancedBool.True).OrderBy(item => item.Order);
        }

        private Control MakeItem(MenuDto item)
        {
            if (item.IsSeparator)
            {
                return new Separator();
            }
            var menuItem = new MenuItem
            {
                Header = item.Text ?? item.TextId,
                IsEnabled = item.Enabled == EnhancedBool.True,
                ToolTip = item.Description,
            };
            foreach (var child in Visible(item.MenuItems))
            {
                menuItem.Items.Add(MakeItem(child));
            }
            if (menuItem.Items.Count == 0 && item.ActionHandler != null)
            {
                menuItem.Click += (sender, args) => _menuPresenter.OnMenuItemClick(new ActionContext
                {
                    ActionName = item.ActionName,
                    ActionHandler = item.ActionHandler
                });
            }
            return menuItem;
        }
    }
}
