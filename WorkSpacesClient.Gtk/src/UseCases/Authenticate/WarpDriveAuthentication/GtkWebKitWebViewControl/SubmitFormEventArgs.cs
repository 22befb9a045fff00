/*
 * Empty SignalArgs subclass; handlers read any signal values through the inherited Args.
 */
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class SubmitFormEventArgs : SignalArgs
    {
    }
}
