using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// The client's main window: the menu on top, the page of the current use case below it.
    /// </summary>
    public class MainWindow : Window
    {
        private readonly DockPanel _dockPanel = new DockPanel();
        private readonly ContentControl _page = new ContentControl();

        public MainWindow()
        {
            Width = 560;
            Height = 640;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            DockPanel.SetDock(MainMenu, Dock.Top);
            _dockPanel.Children.Add(MainMenu);
            _dockPanel.Children.Add(_page);
            Content = _dockPanel;
        }

        public Menu MainMenu { get; } = new Menu();

        public void SetContent(FrameworkElement page)
        {
            Title = LocalizedStrings.WINDOW_TITLE;
            _page.Content = page;
        }
    }
}
