using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    /// <summary>
    /// Arguments of the resource-load-started signal: the resource comes first, then the request.
    /// </summary>
    public class ResourceLoadStartedEventArgs : SignalArgs
    {
        public WebResource WebResource
        {
            get
            {
                // Wraps the native handle of the first argument without copying it.
                var pageUri = (GLib.Object)((object[])Args)[0];
                return new WebResource(pageUri.Handle);
            }
        }

        public UriRequest UriRequest
        {
            get
            {
                var resource = (GLib.Object)((object[])Args)[1];
                return new UriRequest(resource.Handle);
            }
        }
    }
}
