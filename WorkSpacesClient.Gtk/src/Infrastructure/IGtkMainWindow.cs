/*
 * Main window contract for swapping the content widget, hiding and showing the window, and
 * registering a menu.
 */
using Gtk;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;

namespace WorkSpacesClient.Gtk.Infrastructure;

public interface IGtkMainWindow : IGtkWindowWithMenu
{
    void SetContent(Widget userControl);

    void HideWindow();

    void ShowWindow();

    void RegisterWindow(GtkMenu gtkMenu);
}
