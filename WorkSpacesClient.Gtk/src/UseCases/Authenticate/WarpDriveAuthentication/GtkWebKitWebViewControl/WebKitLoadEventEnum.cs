/*
 * Page load stages in order: started, redirected, committed, then finished.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public enum WebKitLoadEventEnum
{
    LoadStarted,
    LoadRedirected,
    LoadCommitted,
    LoadFinished
}
