/*
 * Handler that receives load change arguments from the web view.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public delegate void WebKitLoadChangedEventHandler(object o, WebKitLoadChangedEventArgs args);
