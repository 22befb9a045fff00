/*
 * Handler for web view context menu events that returns a boolean.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public delegate bool ContextMenuEventHandler(object o, ContextMenuEventArgs args);
