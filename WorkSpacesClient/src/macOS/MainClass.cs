using AppKit;

namespace WorkSpacesClient.macOS
{
    /// <summary>
    /// The program's entry: macOS creates WorkspacesAppDelegate from the main menu and runs it. The
    /// delegate hands its bootstrap here so that navigation can reach the container.
    /// </summary>
    public static class MainClass
    {
        public static macOSBootstrap Bootstrap { get; set; }

        static void Main(string[] args)
        {
            NSApplication.Init();
            NSApplication.Main(args);
        }
    }
}
