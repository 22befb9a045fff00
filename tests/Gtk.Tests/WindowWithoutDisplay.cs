using System;
using Gtk;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;

namespace Gtk.Tests
{
    /// <summary>
    /// The Linux program's main window for tests: it is never shown and only keeps the page put in
    /// it. Service.Tests, Streaming.Tests and WorkSpacesClient.Tests compile this file too.
    /// </summary>
    internal class WindowWithoutDisplay : IGtkMainWindow
    {
        public Widget Content { get; private set; }
        public MenuBar[] Menus => Array.Empty<MenuBar>();
        public void SetContent(Widget userControl) => Content = userControl;
        public void HideWindow() { }
        public void ShowWindow() { }
        public void RegisterWindow(GtkMenu gtkMenu) => gtkMenu.RegisterWindow(this);
    }
}
