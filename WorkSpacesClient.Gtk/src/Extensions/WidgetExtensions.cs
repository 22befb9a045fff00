/*
 * Removes every style class from the widget's style context, then adds the one given class.
 */
using Gtk;

namespace WorkSpacesClient.Gtk.Extensions;

public static class WidgetExtensions
{
    public static void SetStyle(this Widget widget, string style)
    {
        foreach (var className in widget.StyleContext.ListClasses())
        {
            widget.StyleContext.RemoveClass(className);
        }
        widget.StyleContext.AddClass(style);
    }
}
