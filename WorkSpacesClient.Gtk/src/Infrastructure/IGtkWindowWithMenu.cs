/*
 * A window that exposes its GTK menu bars for menu management.
 */
namespace WorkSpacesClient.Gtk.Infrastructure;

public interface IGtkWindowWithMenu
{
    global::Gtk.MenuBar[] Menus { get; }
}
