// Stand-in (stubs/gtk): members of GTK 3 / GDK 3 / GIO that GtkSharp 3.1.2 does not wrap
// (GdkMonitor and the Display calls that hand it out, scroll deltas, widget opacity and end margin,
// the scroll-lock state, gtk_window_close and G_APPLICATION_NON_UNIQUE). They call the real
// libgtk-3.so.0 / libgdk-3.so.0 functions; C# 14 extension members add them to the Gtk# types.
using System;
using System.Runtime.InteropServices;

namespace Gdk
{
    /// <summary>
    /// Only the geometry, primary flag and scale factor of GdkMonitor are exposed here; the work
    /// area, refresh rate and model that GDK 3 also reports are not.
    /// </summary>
    public class Monitor : GLib.Object
    {
        [DllImport("libgdk-3.so.0")] private static extern void gdk_monitor_get_geometry(IntPtr monitor, out Rectangle geometry);
        [DllImport("libgdk-3.so.0")] private static extern bool gdk_monitor_is_primary(IntPtr monitor);
        [DllImport("libgdk-3.so.0")] private static extern int gdk_monitor_get_scale_factor(IntPtr monitor);
        [DllImport("libgdk-3.so.0")] private static extern IntPtr gdk_monitor_get_type();

        public Monitor(IntPtr raw) : base(raw) { }

        public static new GLib.GType GType => new GLib.GType(gdk_monitor_get_type());

        public Rectangle Geometry
        {
            get
            {
                gdk_monitor_get_geometry(Handle, out var geometry);
                return geometry;
            }
        }

        public bool IsPrimary => gdk_monitor_is_primary(Handle);

        public int ScaleFactor => gdk_monitor_get_scale_factor(Handle);
    }
}

public static class GtkSharpMissingMembers
{
    private const string Gdk = "libgdk-3.so.0";
    private const string Gtk = "libgtk-3.so.0";
    [DllImport(Gdk)] private static extern int gdk_display_get_n_monitors(IntPtr display);
    [DllImport(Gdk)] private static extern IntPtr gdk_display_get_monitor(IntPtr display, int index);
    [DllImport(Gdk)] private static extern IntPtr gdk_display_get_primary_monitor(IntPtr display);
    [DllImport(Gdk)] private static extern bool gdk_event_get_scroll_deltas(IntPtr evt, out double deltaX, out double deltaY);
    [DllImport(Gdk)] private static extern bool gdk_keymap_get_scroll_lock_state(IntPtr keymap);
    [DllImport(Gdk)] private static extern int gdk_screen_get_monitor_scale_factor(IntPtr screen, int monitor);
    [DllImport(Gtk)] private static extern double gtk_widget_get_opacity(IntPtr widget);
    [DllImport(Gtk)] private static extern void gtk_widget_set_opacity(IntPtr widget, double opacity);
    [DllImport(Gtk)] private static extern int gtk_widget_get_margin_end(IntPtr widget);
    [DllImport(Gtk)] private static extern void gtk_widget_set_margin_end(IntPtr widget, int margin);
    [DllImport(Gtk)] private static extern void gtk_window_close(IntPtr window);

    extension(Gdk.Display display)
    {
        public int NMonitors => gdk_display_get_n_monitors(display.Handle);

        public Gdk.Monitor PrimaryMonitor => GLib.Object.GetObject(gdk_display_get_primary_monitor(display.Handle)) as Gdk.Monitor;

        public Gdk.Monitor GetMonitor(int index) => GLib.Object.GetObject(gdk_display_get_monitor(display.Handle, index)) as Gdk.Monitor;
    }

    extension(Gdk.Screen screen)
    {
        public int GetMonitorScaleFactor(int monitor) => gdk_screen_get_monitor_scale_factor(screen.Handle, monitor);
    }

    extension(Gdk.EventScroll evt)
    {
        public double DeltaX => gdk_event_get_scroll_deltas(evt.Handle, out var x, out _) ? x : 0;

        public double DeltaY => gdk_event_get_scroll_deltas(evt.Handle, out _, out var y) ? y : 0;
    }

    extension(Gdk.Keymap keymap)
    {
        public bool ScrollLockState => gdk_keymap_get_scroll_lock_state(keymap.Handle);
    }

    extension(global::Gtk.Widget widget)
    {
        public double Opacity
        {
            get => gtk_widget_get_opacity(widget.Handle);
            set => gtk_widget_set_opacity(widget.Handle, value);
        }

        public int MarginEnd
        {
            get => gtk_widget_get_margin_end(widget.Handle);
            set => gtk_widget_set_margin_end(widget.Handle, value);
        }
    }

    extension(global::Gtk.Window window)
    {
        public void Close() => gtk_window_close(window.Handle);
    }

    extension(GLib.ApplicationFlags)
    {
        /// <summary>G_APPLICATION_NON_UNIQUE.</summary>
        public static GLib.ApplicationFlags NonUnique => (GLib.ApplicationFlags)(1 << 5);
    }
}
