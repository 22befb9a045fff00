/*
 * Handler that receives arguments when the web process terminates.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public delegate void WebProcessTerminatedEventHandler(object o, WebProcessTerminatedEventArgs args);
