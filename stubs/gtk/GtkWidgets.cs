// Stand-in (stubs/gtk): GTK 3 widgets that GtkSharp 3.1.2 does not wrap (GtkOverlay, GtkListBox,
// GtkListBoxRow, GtkStack). Each is a thin Gtk# wrapper that calls the real GTK functions of
// libgtk-3.so.0, with only the members the Linux front-end calls. Gtk# maps a native object to the
// managed class by its GType name, so Builder files with these classes bind to these wrappers.
using System;
using System.Runtime.InteropServices;

namespace Gtk
{
    public class Overlay : Bin
    {
        private const string Lib = "libgtk-3.so.0";
        [DllImport(Lib)] private static extern IntPtr gtk_overlay_new();
        [DllImport(Lib)] private static extern void gtk_overlay_add_overlay(IntPtr overlay, IntPtr widget);
        [DllImport(Lib)] private static extern IntPtr gtk_overlay_get_type();

        public Overlay(IntPtr raw) : base(raw) { }

        public Overlay() : base(IntPtr.Zero)
        {
            Raw = gtk_overlay_new();
        }

        public static new GLib.GType GType => new GLib.GType(gtk_overlay_get_type());

        public void AddOverlay(Widget widget) => gtk_overlay_add_overlay(Handle, widget.Handle);
    }

    /// <summary>
    /// Has no constructor that makes a new row, unlike GTK's gtk_list_box_row_new; a row is only
    /// wrapped from a native object, such as one a Builder file creates.
    /// </summary>
    public class ListBoxRow : Bin
    {
        private const string Lib = "libgtk-3.so.0";
        [DllImport(Lib)] private static extern int gtk_list_box_row_get_index(IntPtr row);
        [DllImport(Lib)] private static extern bool gtk_list_box_row_is_selected(IntPtr row);
        [DllImport(Lib)] private static extern IntPtr gtk_list_box_row_get_type();

        public ListBoxRow(IntPtr raw) : base(raw) { }

        public static new GLib.GType GType => new GLib.GType(gtk_list_box_row_get_type());

        public int Index => gtk_list_box_row_get_index(Handle);

        public bool IsSelected => gtk_list_box_row_is_selected(Handle);
    }

    public class ListBox : Container
    {
        private const string Lib = "libgtk-3.so.0";
        [DllImport(Lib)] private static extern IntPtr gtk_list_box_new();
        [DllImport(Lib)] private static extern void gtk_list_box_select_row(IntPtr box, IntPtr row);
        [DllImport(Lib)] private static extern IntPtr gtk_list_box_get_selected_row(IntPtr box);
        [DllImport(Lib)] private static extern IntPtr gtk_list_box_get_row_at_index(IntPtr box, int index);
        [DllImport(Lib)] private static extern IntPtr gtk_list_box_get_type();

        public ListBox(IntPtr raw) : base(raw) { }

        public ListBox() : base(IntPtr.Zero)
        {
            Raw = gtk_list_box_new();
        }

        public static new GLib.GType GType => new GLib.GType(gtk_list_box_get_type());

        public ListBoxRow SelectedRow => GLib.Object.GetObject(gtk_list_box_get_selected_row(Handle)) as ListBoxRow;

        public void SelectRow(ListBoxRow row) => gtk_list_box_select_row(Handle, row?.Handle ?? IntPtr.Zero);

        public ListBoxRow GetRowAtIndex(int index) => GLib.Object.GetObject(gtk_list_box_get_row_at_index(Handle, index)) as ListBoxRow;

        /// <summary>
        /// Raised with plain EventArgs, so the row that GTK passes with row-selected is not handed
        /// on; a handler reads SelectedRow instead.
        /// </summary>
        public event EventHandler RowSelected
        {
            add => AddSignalHandler("row-selected", value);
            remove => RemoveSignalHandler("row-selected", value);
        }
    }

    public class Stack : Container
    {
        private const string Lib = "libgtk-3.so.0";
        [DllImport(Lib)] private static extern IntPtr gtk_stack_get_visible_child(IntPtr stack);
        [DllImport(Lib)] private static extern void gtk_stack_set_visible_child(IntPtr stack, IntPtr child);
        [DllImport(Lib)] private static extern IntPtr gtk_stack_get_type();

        public Stack(IntPtr raw) : base(raw) { }

        public static new GLib.GType GType => new GLib.GType(gtk_stack_get_type());

        public Widget VisibleChild
        {
            get => GLib.Object.GetObject(gtk_stack_get_visible_child(Handle)) as Widget;
            set => gtk_stack_set_visible_child(Handle, value.Handle);
        }
    }
}
