using System;
using System.Diagnostics;
using WorkSpacesClient.Gtk;

namespace Streaming.Tests
{
    /// <summary>
    /// Readies GTK for Application.Init in tests: the GTK library names mapped as Program maps them, and the
    /// arguments for a display: none for the one there is, else an Xvfb display that picks a free number, tells
    /// it once it is ready, and ends with its last client.
    /// </summary>
    internal static class GtkDisplay
    {
        public static string[] Prepare()
        {
            GtkNativeLibraries.Register();
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                return Array.Empty<string>();
            }

            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1280x800x24 -nolisten tcp -terminate")
                { RedirectStandardOutput = true });
            return new[] { "--display", ":" + xvfb.StandardOutput.ReadLine() };
        }
    }
}
