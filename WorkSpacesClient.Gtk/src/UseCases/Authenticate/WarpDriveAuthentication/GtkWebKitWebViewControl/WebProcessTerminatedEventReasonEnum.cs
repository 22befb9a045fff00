/*
 * Reasons a web process ended: it crashed, or it exceeded its memory limit.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public enum WebProcessTerminatedEventReasonEnum
{
    ProcessCrashed,
    ExceededMemoryLimit
}
