/*
 * Cookie storage formats, text or SQLite, numbered zero and one in that order.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public enum WebKitCookiePersistentStorageEnum
{
    WEBKIT_COOKIE_PERSISTENT_STORAGE_TEXT,
    WEBKIT_COOKIE_PERSISTENT_STORAGE_SQLITE
}
