/*
 * Registers the Windows client's platform types with Autofac; the base class runs this
 * registration. Types marked SingleInstance are shared across the whole container. Everything
 * else, including all routers, the protocol adapters and the assembly-scanned view models, is
 * created new on each resolve. Routers depend on the single navigation service and session
 * factory, so page changes and session building go through one place. The scan registers, as
 * itself, every non-abstract, non-generic type in this assembly whose name ends in ViewModel.
 * ErrorDialogViewModel and TeamsFullscreenErrorDialogViewModel, for example, are each registered
 * separately.
 */
using System.Reflection;
using Autofac;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.Common.InSession.Highlander;
using WorkSpacesClient.Common.InSession.Highlander.Message;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.HelperUseCase;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.UseCases.ShellUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.InSession;
using WorkSpacesClient.Windows.InSession.Highlander;
using WorkSpacesClient.Windows.InSession.Highlander.Audio;
using WorkSpacesClient.Windows.InSession.Dcv;
using WorkSpacesClient.Windows.InSession.Pcoip;
using WorkSpacesClient.Windows.UseCases.AddInsUseCase;
using WorkSpacesClient.Windows.UseCases.Authenticate;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.DesktopDeviceRedirectionUseCase;
using WorkSpacesClient.Windows.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.HelperUseCase;
using WorkSpacesClient.Windows.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Windows.UseCases.MenuUseCase;
using WorkSpacesClient.Windows.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Windows.UseCases.PcoipSessionProvisionUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;
using WorkSpacesClient.Windows.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Windows.UseCases.ShellUseCase;
using WorkSpacesClient.Windows.UseCases.StartupUseCase;
using WorkSpacesClient.Windows.WindowManager;
using WorkSpacesClient.WindowsCommon.CommonInteractors;
using WorkSpacesClient.WindowsCommon.ExternalSettingsUseCase;
using WorkSpacesClient.WindowsCommon.Infrastructure;

namespace WorkSpacesClient.Windows
{
    /// <summary>
    /// Adds the Windows client's platform classes to the common registrations: the device, the main
    /// window with its navigation and dialog services, the routers, the window manager and every
    /// view model.
    /// </summary>
    public class WpfBootstrap : BaseBootstrap
    {
        /// <summary>
        /// Read only when MainWindow is resolved, through the lambda registered in
        /// InitializeContainer.
        /// </summary>
        private readonly MainWindow _mainWindow;

        /// <summary>
        /// The base constructor has already run InitializeContainer by the time this assignment
        /// happens. Resolving MainWindow before construction completes would therefore yield null.
        /// </summary>
        public WpfBootstrap(MainWindow mainWindow)
        {
            _mainWindow = mainWindow;
        }

        /// <summary>
        /// Hands out the container that the base class keeps in _container.
        /// </summary>
        public IContainer GetContainer()
        {
            return _container;
        }

        protected override void InitializeContainer(ContainerBuilder builder)
        {
            // Runs from the base constructor, before _mainWindow is set: the lambda reads it later.
            builder.Register(context => _mainWindow).AsSelf();
            // A single navigation service, so every router and page change goes through the same
            // instance.
            builder.RegisterType<NavigationService>().As<INavigationService>().SingleInstance();
            // Registered both as itself and as IDialogService with SingleInstance, so both resolve
            // to the same object.
            builder.RegisterType<DialogService>().AsSelf().As<IDialogService>().SingleInstance();

            // Device, configuration and platform services from here down are single instances
            // unless marked otherwise. The lines without SingleInstance give a new object on every
            // resolve.
            builder.RegisterType<WmiInteractor>().As<IWmiInteractor>().SingleInstance();
            builder.RegisterType<WindowsDeviceInformationInteractor>().As<IDeviceInformationInteractor>().SingleInstance();
            builder.RegisterType<WindowsClientAppConfig>().As<IAppConfig>().SingleInstance();
            builder.RegisterType<WindowsDevice>().As<IDevice>().SingleInstance();
            builder.RegisterType<WindowsThinClient>().As<IThinClient>().SingleInstance();
            // Not a single instance, so each consumer gets its own external settings gateway.
            builder.RegisterType<WindowsExternalSettingsGateway>().As<IExternalSettingsGateway>();
            // This GtkTimeZoneService type, from the Gtk namespace, is what answers
            // ITimeZoneService in this container.
            builder.RegisterType<WorkSpacesClient.Gtk.Infrastructure.GtkTimeZoneService>().As<ITimeZoneService>().SingleInstance();
            builder.RegisterType<WindowsPerformanceCounter>().As<IPerformanceCounter>().SingleInstance();
            builder.RegisterType<DefaultCertStoreGateway>().As<ICertStoreGateway>();
            builder.RegisterType<WindowsSecureDataProtector>().As<ISecureDataProtector>().SingleInstance();
            builder.RegisterType<EmptyDesktopUpdateInteractor>().As<IDesktopUpdateInteractor>();
            builder.RegisterType<EmptyAddInsManager>().As<IAddInsManager>().SingleInstance();
            builder.RegisterType<HelperManager>().As<IHelperManager>().SingleInstance();
            // Without SingleInstance, each consumer gets its own USB devices watcher.
            builder.RegisterType<UsbDevicesWatcher>().As<IUsbDevicesWatcher>();

            // Routers are created per resolve. They hold only injected services, so a new instance
            // behaves the same as a shared one would.
            builder.RegisterType<StartupRouter>().As<IStartupRouter>();
            builder.RegisterType<RegistrationRouter>().As<IRegistrationRouter>();
            builder.RegisterType<BeginPreSessionRouter>().As<IBeginPreSessionRouter>();
            builder.RegisterType<AuthenticateRouter>().As<IAuthenticateRouter>();
            builder.RegisterType<ErrorRouter>().As<IErrorRouter>();
            builder.RegisterType<ShellRouter>().As<IShellRouter>();
            builder.RegisterType<MenuRouter>().As<IMenuRouter>();
            builder.RegisterType<HighlanderHomerunRouter>().As<IHighlanderHomerunRouter>();
            builder.RegisterType<AddInRouter>().As<IAddInRouter>();
            builder.RegisterType<InSessionRouter>().As<IInSessionRouter>();
            builder.RegisterType<PrepareWorkspaceRouter>().As<IPrepareWorkspaceRouter>();
            builder.RegisterType<SessionEndedRouter>().As<ISessionEndedRouter>();
            builder.RegisterType<DisplayWorkspaceStatusRouter>().As<IDisplayWorkspaceStatusRouter>();
            // Anything that asks for ISessionProvisionRouter gets the PCoIP router.
            builder.RegisterType<PcoipSessionProvisionRouter>().As<ISessionProvisionRouter>();

            // One window manager serves as the main-thread dispatcher and the in-session menu
            // actions, so they all act on the same session windows.
            builder.RegisterType<WpfWindowManager>().As<IWpfWindowManager>().As<IWindowManager>().As<IMainThread>()
                .As<IDisconnectWorkspaceMenuAction>().As<ISendCtrlAltDeleteMenuAction>().As<IToggleFullScreenMenuAction>()
                .As<IToggleFullScreenOnSelectedMonitorsMenuAction>().As<IFocusEscapeSessionMenuAction>().As<IMinimizedClientMenuAction>()
                .SingleInstance();
            // One MenuCoordinator is shared, so its Menus and the MenuRendered event are the same
            // for the main window and for every session window that fills its menus from it.
            builder.RegisterType<MenuCoordinator>().As<IMenuPresenterOutput>().SingleInstance();
            // One Highlander wrapper is shared by everything that resolves IHighlanderWrapper.
            builder.RegisterType<WindowsHighlanderWrapper>().As<IHighlanderWrapper>().SingleInstance();
            // Per resolve: each consumer gets its own output audio engine.
            builder.RegisterType<OutputAudioEngine>().As<IOutputAudioEngine>();
            builder.RegisterType<HighlanderMessageParser>().As<IHighlanderMessageParser<HighlanderMessageBase>>();
            // Registered as itself and as ISessionFactory, with one instance behind both, so the
            // routers and direct users of WindowsSessionFactory share the same factory.
            builder.RegisterType<WindowsSessionFactory>().AsSelf().As<ISessionFactory>().SingleInstance();
            // The protocol adapters are registered only as their own types and per resolve, so
            // each resolve creates a new adapter.
            builder.RegisterType<WindowsHighlanderProtocolAdapter>();
            builder.RegisterType<WindowsPcoipProtocolAdapter>();
            builder.RegisterType<WindowsDcvProtocolAdapter>();

            // Each navigation or dialog gets a new view model.
            builder.RegisterAssemblyTypes(Assembly.GetExecutingAssembly())
                .Where(type => type.Name.EndsWith("ViewModel") && !type.IsAbstract && !type.IsGenericType)
                .AsSelf();
        }
    }
}
