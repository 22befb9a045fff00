/*
 * Thin wrapper over a native WebKit web context pointer. CookieManager asks WebKit for the
 * context's cookie manager and wraps it in a new WebKitCookieManager on every read, while SetProxy
 * passes a proxy mode and a native settings pointer straight to WebKit; the view passes a zero
 * pointer for the default and no-proxy cases.
 */
using System;
using System.Runtime.InteropServices;
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class WebKitWebContext
    {
        private readonly IntPtr _raw;

        [DllImport("libwebkit2gtk-4.0.so.37")]
        static extern IntPtr webkit_web_context_get_cookie_manager(IntPtr context);

        [DllImport("libwebkit2gtk-4.0.so.37")]
        static extern IntPtr webkit_web_context_set_network_proxy_settings(IntPtr context,
            WebKitNetworkProxyMode proxy_mode, IntPtr proxy_settings);

        public WebKitWebContext(IntPtr raw)
        {
            _raw = raw;
        }

        public WebKitCookieManager CookieManager
        {
            get
            {
                var ptr = webkit_web_context_get_cookie_manager(_raw);
                return new WebKitCookieManager(ptr);
            }
        }

        public void SetProxy(WebKitNetworkProxyMode proxy_mode, IntPtr proxy_settings)
        {
            webkit_web_context_set_network_proxy_settings(_raw, proxy_mode, proxy_settings);
        }
    }
}
