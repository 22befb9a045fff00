/*
 * Wraps a native WebKit URI request pointer and exposes its URI, which is fetched from WebKit and
 * converted from UTF-8 each time Uri is read.
 */
using System;
using System.Runtime.InteropServices;
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class UriRequest
    {
        private readonly IntPtr _raw;

        [DllImport("libwebkit2gtk-4.0.so.37")]
        static extern IntPtr webkit_uri_request_get_uri(IntPtr webKitUriRequestPtr);

        public UriRequest(IntPtr raw)
        {
            _raw = raw;
        }

        public string Uri
        {
            get
            {
                var uriPtr = webkit_uri_request_get_uri(_raw);
                return  Marshaller.Utf8PtrToString(uriPtr);
            }
        }
    }
}
