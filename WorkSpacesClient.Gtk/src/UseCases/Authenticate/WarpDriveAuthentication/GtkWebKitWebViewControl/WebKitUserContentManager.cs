/*
 * Wraps an existing native user-content manager as a GLib.Object so managed code can subscribe to
 * its script-message-received signal. Adding or removing a handler connects or disconnects it
 * through GLib's signal machinery, and handlers receive the manager, JavaScript result and
 * user-data pointers raw.
 */
using System;
using GLib;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class WebKitUserContentManager : GLib.Object
    {
        public WebKitUserContentManager(IntPtr raw)
        {
            Raw = raw;
        }

        [GLib.Signal("script-message-received")]
        public event WebKitUserContentManager.ScriptMessageReceivedSignalMarshaler ScriptMessageReceivedEvent
        {
            add
            {
                AddSignalHandler("script-message-received", value, value);
            }
            remove
            {
                RemoveSignalHandler("script-message-received", value);
            }
        }

        public delegate void ScriptMessageReceivedSignalMarshaler(IntPtr contentManager, IntPtr jsResult, IntPtr userData);
    }
}
