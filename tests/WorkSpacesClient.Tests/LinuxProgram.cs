using System;
using System.IO;
using Autofac;
using Gtk.Tests;
using WorkSpacesClient.Gtk;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Tests
{
    /// <summary>
    /// The core as the Linux program joins it: that program's container, with its settings in a
    /// fresh folder and a main window that needs no display.
    /// </summary>
    internal static class LinuxProgram
    {
        private static readonly Lazy<IContainer> _container = new Lazy<IContainer>(() =>
        {
            var home = Directory.CreateTempSubdirectory("core-tests-").FullName;
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            return new GtkBootstrap(new WindowWithoutDisplay()).GetContainer();
        });

        public static T Resolve<T>() => _container.Value.Resolve<T>();
    }
}
