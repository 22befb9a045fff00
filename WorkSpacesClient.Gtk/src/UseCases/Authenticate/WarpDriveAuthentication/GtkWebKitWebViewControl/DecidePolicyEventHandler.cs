/*
 * Handler for policy decision events that returns a boolean.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public delegate bool DecidePolicyEventHandler(object o, DecidePolicyEventArgs args);
