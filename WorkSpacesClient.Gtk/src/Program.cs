/*
 * Entry point of the GTK client: it sets up GTK, the dependency container and error reporting,
 * works out the start-up configuration from the arguments, then hands control to the GTK main
 * loop. Arguments beginning with the workspaces: scheme are parsed as a launch URI, and anything
 * else as command-line options. Unhandled exceptions from .NET and from GLib callbacks go to one
 * reporter. Monitor or compositing changes on the default screen re-apply the streaming window
 * layout while a session is streaming.
 */
using System;
using Autofac;
using Gtk;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Common.Services.CrashReporter;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using System.Reflection;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Gtk;

class Program
{
    private static GtkBootstrap _gtkBootstrap;
    private static MainWindow _mainWindow;
    private static StartupPresenter _startupPresenter;

    private const string URL_LAUNCH_ARG = "workspaces:";

    [STAThread]
    public static void Main(string[] args)
    {
        // Gtk# names the GTK libraries by their Windows DLL names; map them before any GTK call.
        GtkNativeLibraries.Register();

        Environment.SetEnvironmentVariable("DOTNET_EnableDiagnostics","0");

        StartUpConfigDto config = null;

        // Initialize must run first because it creates _gtkBootstrap and _startupPresenter, which
        // the branches below and StartApplication use.
        Initialize();

        Log.Info($"Target framework {RuntimeInformation.FrameworkDescription}");

        if (IsLaunchFromUrl(args))
        {
            // Only the first argument with a valid scheme is parsed. If none qualifies, config
            // stays null and StartApplication receives null.
            for (int i = 0; i < args.Length; i++)
            {
                var arg = args[i];
                // The argument is passed by ref, so HasValidScheme may hand back an altered
                // string, and that string is what gets parsed.
                if (UriSchemeGateway.HasValidScheme(ref arg))
                {
                    Log.Debug("Client was launched via URI");
                    config = _gtkBootstrap.GetUriSchemeGateway().ParseUriScheme(arg);
                    break;
                }
            }
        }
        else
        {
            Log.Debug("Client was launched via cli");
            config = _gtkBootstrap.GetCliGateway().ParseCliArguments(args);
        }

        _startupPresenter.StartApplication(config);

        // Blocks in the GTK main loop until Application.Quit is called, for example when the main
        // window is closed.
        Application.Run();
    }

    private static bool IsLaunchFromUrl(string[] args)
    {
        // Checks only the first argument and ignores case. "WorkSpaces:..." in first position
        // counts as a URL launch, while the same text in second position goes to the CLI parser.
        return args != null && args.Length > 0 && args[0].StartsWith(URL_LAUNCH_ARG, StringComparison.OrdinalIgnoreCase);
    }

    private static void Initialize()
    {
        // The exception hooks go in before anything else, so failures during the rest of start-up
        // are reported.
        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        GLib.ExceptionManager.UnhandledException += Glib_UnhandledException;

        // GTK must be initialised before the Application object, the windows or the CSS provider
        // are created.
        Application.Init();
        // NonUnique lets another copy of the client start instead of handing over to one that is
        // already running.
        Application application = new Application("com.amazon.workspaces", GLib.ApplicationFlags.NonUnique);
        application.Register(GLib.Cancellable.Current);

        var mainWindow = new MainWindow();
        application.AddWindow(mainWindow);

        ApplyStyles();

        // The window is created before the bootstrap because the bootstrap registers it in the
        // container.
        _gtkBootstrap = new GtkBootstrap(mainWindow);
        Log.SetUp(LogLevel.Debug);
        // The size argument is 1024² × 1000 = 1,048,576,000 bytes.
        Log.CleanUpLogs(30, (int)(Math.Pow(1024, 2) * 1000));
        var settingsInteractor = _gtkBootstrap.GetContainer().Resolve<ISettingsInteractor>();
        // The locale from the saved user settings is applied before the window title is read from
        // LocalizedStrings.
        _gtkBootstrap.GetContainer().Resolve<ILocalizationManager>().Locale = settingsInteractor.GetUserSettings()
            .Locale;
        mainWindow.Title = LocalizedStrings.WINDOW_TITLE;
        mainWindow.Show();

        _startupPresenter = _gtkBootstrap.GetStartupPresenter();
        // Start-up actions run here, before Main parses the launch arguments and calls
        // StartApplication.
        _startupPresenter.PerformStartupActions();

        // Monitor layout changes and compositing changes both run the same handler.
        Gdk.Screen.Default.AddSignalHandler("monitors-changed", new EventHandler<EventArgs>(MonitorsChanged));
        Gdk.Screen.Default.AddSignalHandler("composited-changed", new EventHandler<EventArgs>(MonitorsChanged));
    }

    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        ReportUnhandledException(e.ExceptionObject as Exception);
    }

    private static void Glib_UnhandledException(GLib.UnhandledExceptionArgs args)
    {
        ReportUnhandledException((args.ExceptionObject as Exception));
    }

    private static Exception LastReported;

    private static void ReportUnhandledException(Exception ex)
    {
        // Compares by reference, so the same exception object arriving again, for instance through
        // both hooks, is reported once.
        if (ex == LastReported)
        {
            return;
        }

        LastReported = ex;

        IDevice device = null;
        Common.Entity.Region region = null;

        if (_gtkBootstrap != null)
        {
            // Resolution failures are swallowed so the report still goes out, with a null device
            // or region.
            try
            {
                device = _gtkBootstrap.GetContainer().Resolve<IDevice>();
                region = _gtkBootstrap.GetContainer().Resolve<ISettingsInteractor>().GetCurrentRegion();
            }
            catch
            {
            }
        }

        UnhandledExceptionHandler.Report(ex, DeviceType.WorkSpacesSingularityLinux, device, region, false, true);
    }
        
    private static void MonitorsChanged(object sender, EventArgs args) 
    {
        Log.Info("Screens changed");
        IContainer container = _gtkBootstrap.GetContainer();
        // Nothing happens unless a session is streaming. A windowed session gets a topology
        // update, and a full-screen session re-enters full-screen mode.
        if (container.Resolve<IStateManager>().WorkspaceAppStates[WorkspaceAppState.Streaming])
        {
            var settingsInteractor = container.Resolve<ISettingsInteractor>();
            var windowManager = container.Resolve<IWindowManager>();
            if (!settingsInteractor.IsWindowFullScreen)
            {
                windowManager.TopologyChanged();
                return;
            }
                
            windowManager.EnterFullScreenMode(true);
        }
    }

    private static void ApplyStyles()
    {
        var assembly = Assembly.GetExecutingAssembly();
        // Picks the embedded resource whose name contains Assets.Styles.css. First throws if no
        // such resource is embedded.
        var cssResourceName = assembly.GetManifestResourceNames()
            .Where(manifestResource => manifestResource.Contains("Assets.Styles.css")).ToList();
        string result;
        using (var stream = assembly.GetManifestResourceStream(cssResourceName.First()))
        using (StreamReader reader = new StreamReader(stream))
        {
            result = reader.ReadToEnd();
        }

        var provider = new CssProvider();
        provider.LoadFromData(result);
        // Priority 800 ranks these rules above providers added to the default screen at lower
        // numeric priorities.
        StyleContext.AddProviderForScreen(Gdk.Screen.Default, provider, 800);
    }

    public static IDevice GetDevice()
    {
        // Works only after Initialize has set _gtkBootstrap.
        return _gtkBootstrap.GetContainer().Resolve<IDevice>();
    }
}
