/*
 * Maps the Windows DLL names that the Gtk# assemblies import to Linux sonames so that .NET can
 * load the GTK stack. Register installs one import resolver on each Gtk# assembly, at most once
 * and only on Linux. Resolve loads the mapped soname or leaves the name to the runtime's default
 * probing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Gtk;

/// <summary>
/// The Gtk# assemblies import the GTK libraries by their Windows DLL names and carry Mono dll maps
/// that .NET ignores. This resolver maps those names to the Debian sonames.
/// </summary>
public static class GtkNativeLibraries
{
    /// <summary>
    /// Keys are the names exactly as the bindings import them, e.g. "libgtk-3-0.dll" is loaded as
    /// "libgtk-3.so.0"; the lookup is case-sensitive.
    /// </summary>
    private static readonly Dictionary<string, string> Sonames = new Dictionary<string, string>
    {
        { "libglib-2.0-0.dll", "libglib-2.0.so.0" },
        { "libgobject-2.0-0.dll", "libgobject-2.0.so.0" },
        { "libgthread-2.0-0.dll", "libgthread-2.0.so.0" },
        { "libgio-2.0-0.dll", "libgio-2.0.so.0" },
        { "libgtk-3-0.dll", "libgtk-3.so.0" },
        { "libgdk-3-0.dll", "libgdk-3.so.0" },
        { "libgdk_pixbuf-2.0-0.dll", "libgdk_pixbuf-2.0.so.0" },
        { "libpango-1.0-0.dll", "libpango-1.0.so.0" },
        { "libpangocairo-1.0-0.dll", "libpangocairo-1.0.so.0" },
        { "libcairo-2.dll", "libcairo.so.2" },
        { "libatk-1.0-0.dll", "libatk-1.0.so.0" },
    };

    /// <summary>
    /// Set once the resolvers are installed, because NativeLibrary.SetDllImportResolver throws if
    /// an assembly already has a resolver.
    /// </summary>
    private static bool _registered;

    public static void Register()
    {
        // On other platforms nothing is installed and the flag stays false.
        if (_registered || !RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        {
            return;
        }
        _registered = true;
        // One type from each binding assembly, so every assembly that imports a mapped library
        // gets the resolver.
        var assemblies = new[]
        {
            typeof(GLib.Object).Assembly, typeof(GLib.Cancellable).Assembly, typeof(global::Gtk.Widget).Assembly,
            typeof(Gdk.Window).Assembly, typeof(Pango.Layout).Assembly, typeof(Cairo.Context).Assembly,
            typeof(Atk.Object).Assembly,
        };
        foreach (var assembly in assemblies)
        {
            NativeLibrary.SetDllImportResolver(assembly, Resolve);
        }
    }

    private static IntPtr Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
    {
        // IntPtr.Zero hands an unmapped name back to the default search; a mapped soname that
        // fails to load makes NativeLibrary.Load throw.
        return Sonames.TryGetValue(libraryName, out var soname)
            ? NativeLibrary.Load(soname)
            : IntPtr.Zero;
    }
}
