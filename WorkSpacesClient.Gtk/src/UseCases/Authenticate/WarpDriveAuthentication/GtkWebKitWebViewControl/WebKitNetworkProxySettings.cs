/*
 * Creates native WebKit proxy settings from a proxy URI marshalled as an ANSI C string, with no
 * ignore-hosts list; the view passes the returned pointer to WebKitWebContext.SetProxy.
 */
using System;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class WebKitNetworkProxySettings
    {
        [DllImport("libwebkit2gtk-4.0.so.37", CharSet = CharSet.Ansi)]
        static extern IntPtr webkit_network_proxy_settings_new(
            [MarshalAs(UnmanagedType.LPStr)] string proxy_uri,
            IntPtr ignore_hosts);

        public static IntPtr ConstructProxy(string proxy_uri)
        {
            return webkit_network_proxy_settings_new(proxy_uri, IntPtr.Zero);
        }
    }
}
