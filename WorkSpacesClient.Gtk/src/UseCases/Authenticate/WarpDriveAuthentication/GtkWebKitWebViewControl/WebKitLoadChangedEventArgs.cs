/*
 * Exposes a load-changed signal's first argument, cast straight to WebKitLoadEventEnum, as Event.
 */
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class WebKitLoadChangedEventArgs : SignalArgs
    {
        public WebKitLoadEventEnum Event
        {
            get
            {
                return (WebKitLoadEventEnum)Args[0];
            }
        }
    }
}
