/*
 * Typed view over a signal's arguments: the first is wrapped as a WebResource and the second as a
 * UriRequest, each built from the GLib object's native handle on every read.
 */
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class ResourceLoadStartedEventArgs : SignalArgs
    {
        public WebResource WebResource
        {
            get
            {
                var resource = (GLib.Object)Args[0];
                return new WebResource(resource.Handle);
            }
        }

        public UriRequest UriRequest
        {
            get
            {
                var request = (GLib.Object)Args[1];
                return new UriRequest(request.Handle);
            }
        }
    }
}
