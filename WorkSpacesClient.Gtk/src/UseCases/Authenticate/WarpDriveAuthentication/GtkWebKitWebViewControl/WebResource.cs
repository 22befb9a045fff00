/*
 * Holds a native web resource pointer; it has no members that read from it.
 */
using System;
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class WebResource
    {
        private IntPtr _raw = IntPtr.Zero;

        public WebResource(IntPtr raw)
        {
            _raw = raw;
        }

    }
}
