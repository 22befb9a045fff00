/*
 * Handler that receives arguments when a resource load starts.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public delegate void ResourceLoadStartedEventHandler(object o, ResourceLoadStartedEventArgs args);
