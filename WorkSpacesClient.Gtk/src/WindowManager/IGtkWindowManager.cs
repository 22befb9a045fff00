/*
 * Window manager contract that also acts as the main thread and app state provider. It adds cursor
 * updates and in-session setup with topology, mouse and keyboard sync handlers.
 */
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Gtk.InSession;
using WorkSpacesClient.Gtk.InSession.Keyboard;

namespace WorkSpacesClient.Gtk.WindowManager;

public interface IGtkWindowManager : IWindowManager, IMainThread, IAppState
{
    void UpdateCursor(Gdk.Cursor cursor);
    void SetupInSession(TopologyChangedHandler topologyChangedHandler,
        GtkMouseEventHandler mouseEventHandler,
        GtkKeyboardSyncHandler keyboardSyncHandler);
}
