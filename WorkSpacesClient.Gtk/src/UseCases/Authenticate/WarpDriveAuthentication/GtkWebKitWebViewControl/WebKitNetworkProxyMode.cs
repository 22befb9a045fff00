/*
 * Proxy modes named after WebKit constants: default, no proxy, or custom, numbered zero to two.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public enum WebKitNetworkProxyMode
{
    WEBKIT_NETWORK_PROXY_MODE_DEFAULT,
    WEBKIT_NETWORK_PROXY_MODE_NO_PROXY,
    WEBKIT_NETWORK_PROXY_MODE_CUSTOM
}
