/*
 * Hosts the client's top-level GTK window, built from the MainWindow.glade layout, and swaps page
 * content into its content box. Autoconnect in the constructor fills the Builder.Object fields by
 * name, so those fields are valid only after construction. Closing the window ends the GTK main
 * loop.
 */
using System;
using Gtk;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;
using Gdk;

namespace WorkSpacesClient.Gtk;

public class MainWindow : global::Gtk.Window, IGtkMainWindow, IGtkWindowWithMenu
{
    public static readonly string WINDOW_ICON_PATH = $"{GtkDevice.AssetsDirectory}AppIcon-512.png";

    [Builder.Object] private Box _mainBox;
    [Builder.Object] private MenuBar _mainMenu;

    [Builder.Object] private Box _contentBox;

    public MainWindow() : this(new Builder("MainWindow.glade")) { }

    private MainWindow(Builder builder) : base(builder.GetObject("MainWindow").Handle)
    {
        builder.Autoconnect(this);
        Icon = new Pixbuf(WINDOW_ICON_PATH, 512, 512); // show correct window icon on WM window list and switcher
        DeleteEvent += Window_DeleteEvent;
    }

    private void Window_DeleteEvent(object sender, DeleteEventArgs a)
    {
        Application.Quit();
    }

    public void SetContent(Widget userControl)
    {
        // Walks from the last child down, so each index still points at a child after the ones
        // above it have been removed. The box is empty before the new content is added.
        for (int i = _contentBox.Children.Length - 1; i >= 0; i--)
        {
            Widget child = _contentBox.Children[i];
            _contentBox.Remove(child);
        }
        _contentBox.Child = userControl;
    }

    public void HideWindow()
    {
        Window.Hide();
    }

    public void ShowWindow()
    {
        Window.Show();
    }

    public void RegisterWindow(GtkMenu gtkMenu)
    {
        gtkMenu.RegisterWindow(this);
    }

    /// <summary>
    /// Builds a new one-element array on each access.
    /// </summary>
    public MenuBar[] Menus => new[] { _mainMenu };
}
