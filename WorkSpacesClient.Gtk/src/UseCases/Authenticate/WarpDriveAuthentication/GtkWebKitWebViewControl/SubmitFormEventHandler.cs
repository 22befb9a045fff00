/*
 * Handler for form submission events that returns a boolean.
 */
namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

public delegate bool SubmitFormEventHandler(object o, SubmitFormEventArgs args);
