/*
 * Contract for forwarding GDK key presses, key releases and virtual keys.
 */
namespace WorkSpacesClient.Gtk.InSession;

public interface IGtkKeyboardHandler
{
    void SendKeyDown(Gdk.EventKey argsEvent);

    void SendKeyUp(Gdk.EventKey argsEvent);

    void SendVirtualKey(Gdk.Key key, bool isDown);
}
