/*
 * Builds the Autofac registrations for the GTK client and exposes a few resolved entry points to
 * Program. InitializeContainer overrides the base class hook that receives the ContainerBuilder,
 * and pairs GTK implementations with the interfaces the shared use cases depend on. The getters
 * resolve from _container, which the base class owns, so they depend on that container having been
 * built first. Registrations marked SingleInstance give every consumer one shared object, while
 * the unmarked ones give a new instance on each resolution. The main window comes in through the
 * constructor instead of being created by the container, so the GTK widget already exists before
 * any service that needs it is resolved.
 */
using Autofac;
using Microsoft.Extensions.Configuration;
using System.IO;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.ShellUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Gtk.InSession;
using WorkSpacesClient.Gtk.InSession.Pcoip;
using WorkSpacesClient.Gtk.UseCases.Authenticate;
using WorkSpacesClient.Gtk.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Gtk.UseCases.ErrorUseCase;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;
using WorkSpacesClient.Gtk.UseCases.PcoipSessionProvisionUseCase;
using WorkSpacesClient.Gtk.UseCases.RegistrationUseCase;
using WorkSpacesClient.Gtk.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Gtk.UseCases.Shell;
using WorkSpacesClient.Gtk.UseCases.StartupUseCase;
using WorkSpacesClient.Gtk.WindowManager;
using WorkSpacesClient.Gtk.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Gtk.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Gtk.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Gtk.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Gtk;

public class GtkBootstrap : BaseBootstrap
{
    /// <summary>
    /// The already-constructed main window, handed out through the IGtkMainWindow registration in
    /// InitializeContainer.
    /// </summary>
    private readonly IGtkMainWindow _window;

    public GtkBootstrap(IGtkMainWindow window)
    {
        _window = window;
    }

    protected override void InitializeContainer(ContainerBuilder builder)
    {
        
        // Device, navigation, router and time zone services are singletons, so every consumer
        // receives the same object.
        builder.RegisterType<GtkDevice>().As<IDevice>().SingleInstance();
        builder.RegisterType<GtkNavigationService>().As<IGtkNavigationService>().SingleInstance();
        builder.RegisterType<GtkRouter>().As<IGtkRouter>().SingleInstance();
        builder.RegisterType<GtkTimeZoneService>().As<ITimeZoneService>().SingleInstance();

        //Startup Use Case
        builder.RegisterType<StartupRouter>().As<IStartupRouter>();

        // One registration under seven service types: because of SingleInstance, Autofac returns
        // the same GtkWindowManager whether it is resolved as the window manager, as the main
        // thread dispatcher or as any of the four menu actions.
        builder.RegisterType<GtkWindowManager>().As<IGtkWindowManager>().As<IWindowManager>().As<IMainThread>()
                    .As<IDisconnectWorkspaceMenuAction>().As<ISendCtrlAltDeleteMenuAction>().As<IToggleFullScreenMenuAction>()
                    .As<IToggleFullScreenOnSelectedMonitorsMenuAction>().SingleInstance();


        //Registration use case
        builder.RegisterType<RegistrationRouter>().As<IRegistrationRouter>();

        //Begin Pre-session Use case
        builder.RegisterType<BeginPreSessionRouter>().As<IBeginPreSessionRouter>();

        //Authenticate Use case
        builder.RegisterType<AuthenticateRouter>().As<IAuthenticateRouter>();

        //Display Workspace Status
        builder.RegisterType<DisplayWorkspaceStatusRouter>().As<IDisplayWorkspaceStatusRouter>();

        //Prepare workspace Use case
        builder.RegisterType<PrepareWorkspaceRouter>().As<IPrepareWorkspaceRouter>();

        //Session Provision Use case
        builder.RegisterType<PcoipSessionProvisionRouter>().As<ISessionProvisionRouter>();

        //Session Ended Use case
        builder.RegisterType<SessionEndedRouter>().As<ISessionEndedRouter>();

        //In session
        builder.RegisterType<GtkInSessionRouter>().As<IInSessionRouter>();
        // Registered as its concrete type only, so it can be resolved by class but not through an
        // interface.
        builder.RegisterType<GtkPcoipProtocolAdapter>();
        builder.RegisterType<GtkSessionFactory>().SingleInstance();

        //Menu use case
        builder.RegisterType<MenuRouter>().As<IMenuRouter>();
        // A singleton, so the presenter output and the GTK-specific output interface resolve to
        // the same menu object; GtkWindowManager takes it through IGtkMenuPresenterOutput.
        builder.RegisterType<GtkMenu>().As<IMenuPresenterOutput>().As<IGtkMenuPresenterOutput>().SingleInstance();

        //Dialog service
        builder.RegisterType<DefaultCertStoreGateway>().As<ICertStoreGateway>();
        // AsSelf is needed because GtkWindowManager's constructor asks for the concrete
        // GtkDialogService. The singleton scope makes that the same instance that is served as
        // IDialogService.
        builder.RegisterType<GtkDialogService>().AsSelf().As<IDialogService>().SingleInstance();

        //DesktopUpdate
        builder.RegisterType<EmptyDesktopUpdateInteractor>().As<IDesktopUpdateInteractor>();

        //Self Service
        builder.Register(context => _window).As<IGtkMainWindow>();

        //Error use case
        builder.RegisterType<ErrorRouter>().As<IErrorRouter>();

        //Shell use case
        builder.RegisterType<ShellRouter>().As<IShellRouter>();

        //Diagnostics
        builder.RegisterType<Infrastructure.Diagnostics.PerformanceCounter>().As<IPerformanceCounter>().SingleInstance();

        //common interactors
        builder.RegisterType<SwitchRunningModeRouter>().As<ISwitchRunningModeRouter>();
        builder.RegisterType<IncreaseVolumeSizeRouter>().As<IIncreaseVolumeSizeRouter>();
        builder.RegisterType<GtkThinClient>().As<IThinClient>().SingleInstance();
        builder.RegisterType<GtkDeviceInformationInteractor>().As<IDeviceInformationInteractor>().SingleInstance();

        // Administrator settings and secure storage of the saved user names.
        builder.RegisterType<GtkExternalSettingsGateway>().As<IExternalSettingsGateway>();
        builder.RegisterType<GtkSecureDataProtector>().As<ISecureDataProtector>().SingleInstance();

        builder.RegisterType<EmptyAddInsManager>().As<IAddInsManager>().SingleInstance();

        // The JSON path is GtkDevice.BaseDirectory with appsettings.json appended, so
        // BaseDirectory has to end with a separator. A relative result is resolved against the
        // current directory given to SetBasePath. The file is not marked optional, so Build throws
        // if it is missing.
        var config = new ConfigurationBuilder()
            .SetBasePath(Directory.GetCurrentDirectory())
            .AddJsonFile($"{GtkDevice.BaseDirectory}appsettings.json").Build();
        // Registered as an existing instance, so every IConfiguration consumer shares this object
        // and the container never builds another.
        builder.RegisterInstance(config).As<IConfiguration>();      
    }

    /// <summary>
    /// Returns an instance of StartupPresenter
    /// </summary>
    public StartupPresenter GetStartupPresenter()
    {
        // Program keeps the presenter returned here in a static field and drives start-up through
        // it.
        return _container.Resolve<StartupPresenter>();
    }

    /// <summary>
    /// Returns an instance of ShellPresenter
    /// </summary>
    public ShellPresenter GetShellPresenter()
    {
        return _container.Resolve<ShellPresenter>();
    }

    /// <summary>
    /// Returns an instance of container
    /// </summary>
    public IContainer GetContainer()
    {
        // Hands out the container itself, so code outside the bootstrap, such as Program, can
        // resolve services directly.
        return _container;
    }

    /// <summary>
    /// Returns an instance of UriSchemeGateway
    /// </summary>
    public UriSchemeGateway GetUriSchemeGateway()
    {
        return _container.Resolve<UriSchemeGateway>();
    }

    /// <summary>
    /// Returns an instance of CliGateway
    /// </summary>
    public CliGateway GetCliGateway()
    {
        return _container.Resolve<CliGateway>();
    }

}
