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
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.UseCases.SmartCardPinUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.Infrastructure.Diagnostics;
using WorkSpacesClient.macOS.InSession;
using WorkSpacesClient.macOS.InSession.Highlander;
using WorkSpacesClient.macOS.InSession.ProtocolAdapter;
using WorkSpacesClient.macOS.Menu;
using WorkSpacesClient.macOS.UseCases;
using WorkSpacesClient.macOS.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.macOS.UseCases.ErrorUseCase;
using WorkSpacesClient.macOS.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.macOS.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.macOS.UseCases.MenuUseCase;
using WorkSpacesClient.macOS.UseCases.PcoipSessionProvisionUseCase;
using WorkSpacesClient.macOS.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.macOS.UseCases.Authenticate;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase;
using WorkSpacesClient.macOS.UseCases.StartupUseCase;
using WorkSpacesClient.macOS.WindowManager;
using IMacOsWindowManager = WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface.IMacOsWindowManager;

namespace WorkSpacesClient.macOS
{
    /// <summary>
    /// The macOS registrations on top of the common ones: the device, the routers and their pages,
    /// the window manager, the session factory and its protocol adapters, and the menu bar.
    /// </summary>
    public class macOSBootstrap : BaseBootstrap
    {
        /// <summary>
        /// Overrides the base hook with the macOS registrations. Types registered without
        /// SingleInstance give a new object on each resolution. SingleInstance types give one
        /// object shared for the container's lifetime.
        /// </summary>
        protected override void InitializeContainer(ContainerBuilder builder)
        {
            // Because MacDevice is shared, the id it caches in GetDeviceUUID stays the same for
            // the container's whole life.
            builder.RegisterType<MacDevice>().As<IDevice>().SingleInstance();
            builder.RegisterType<GtkTimeZoneService>().As<ITimeZoneService>().SingleInstance();
            builder.RegisterType<PerformanceCounter>().As<IPerformanceCounter>().SingleInstance();
            builder.RegisterType<DefaultThinClient>().As<IThinClient>().SingleInstance();
            builder.RegisterType<EmptyDesktopUpdateInteractor>().As<IDesktopUpdateInteractor>();
            builder.RegisterType<DefaultCertStoreGateway>().As<ICertStoreGateway>();
            builder.RegisterType<EmptyAddInsManager>().As<IAddInsManager>().SingleInstance();
            builder.RegisterType<BaseDialogService>().As<IDialogService>().SingleInstance();
            builder.RegisterType<MacExternalSettingsGateway>().As<IExternalSettingsGateway>();
            builder.RegisterType<NullSecureDataProtector>().As<ISecureDataProtector>().SingleInstance();

            // Registered only as its own type, so it must be resolved as RouterService itself.
            builder.RegisterType<RouterService>().SingleInstance();
            // None of the routers is SingleInstance, so each resolution builds a fresh router.
            builder.RegisterType<StartupRouter>().As<IStartupRouter>();
            builder.RegisterType<RegistrationRouter>().As<IRegistrationRouter>();
            builder.RegisterType<BeginPreSessionRouter>().As<IBeginPreSessionRouter>();
            builder.RegisterType<AuthenticateRouter>().As<IAuthenticateRouter>();
            builder.RegisterType<PrepareWorkspaceRouter>().As<IPrepareWorkspaceRouter>();
            builder.RegisterType<PcoipSessionProvisionRouter>().As<ISessionProvisionRouter>();
            builder.RegisterType<ErrorRouter>().As<IErrorRouter>();
            builder.RegisterType<HighlanderHomerunRouter>().As<IHighlanderHomerunRouter>();
            builder.RegisterType<SmartCardPinRouter>().As<ISmartCardPinRouter>();
            // Available as itself and through its interface. Because it is not SingleInstance, the
            // two resolutions return separate objects.
            builder.RegisterType<SessionEndedRouter>().AsSelf().As<ISessionEndedRouter>();
            builder.RegisterType<SmartCardService>().SingleInstance();

            builder.RegisterType<WorkSpacesMenu>().As<IMenuPresenterOutput>().SingleInstance();
            builder.RegisterType<MenuRouter>().As<IMenuRouter>();

            // One MacOsWindowManager answers for five interfaces. Being SingleInstance, every one
            // of them resolves to the same object, so window state, main-thread dispatch and the
            // disconnect and full-screen menu actions all share it. MacHighlanderProtocolAdapter
            // receives this object as IMacOsWindowManager.
            builder.RegisterType<MacOsWindowManager>().As<IMacOsWindowManager>().As<IWindowManager>().As<IMainThread>()
                .As<IDisconnectWorkspaceMenuAction>().As<IToggleFullScreenMenuAction>().SingleInstance();
            builder.RegisterType<MacInSessionRouter>().As<IInSessionRouter>();
            // AsSelf and ISessionFactory both return the single shared factory.
            builder.RegisterType<MacSessionFactory>().AsSelf().As<ISessionFactory>().SingleInstance();
            // The protocol adapters are registered only as concrete types and resolve to a new
            // object each time. Each MacHighlanderProtocolAdapter therefore gets its own shutdown
            // flag and cursor callback.
            builder.RegisterType<PcoipProtocolAdapter>();
            builder.RegisterType<MacHighlanderProtocolAdapter>();
            // Not shared, so each adapter that asks for IOutputAudioEngine gets its own engine.
            builder.RegisterType<OutputAudioEngine>().As<IOutputAudioEngine>();
            // Shared, so every Highlander adapter is handed the same IHighlanderWrapper.
            builder.RegisterType<MacHighlanderWrapper>().As<IHighlanderWrapper>().SingleInstance();
            builder.RegisterType<HighlanderMessageParser>().As<IHighlanderMessageParser<HighlanderMessageBase>>();
            builder.RegisterType<MacDcvProtocolAdapter>();
        }

        /// <summary>
        /// Resolves from _container, which must already be built when this is called.
        /// </summary>
        public StartupPresenter GetStartupPresenter()
        {
            return _container.Resolve<StartupPresenter>();
        }

        /// <summary>
        /// Hands out the container itself, so code that holds the bootstrap, such as through
        /// MainClass.Bootstrap, can resolve any registered type.
        /// </summary>
        public IContainer GetContainer()
        {
            return _container;
        }

        /// <summary>
        /// Each call resolves again; whether the result is a new object depends on how the type is
        /// registered.
        /// </summary>
        public CliGateway GetCliGateway()
        {
            return _container.Resolve<CliGateway>();
        }

        public UriSchemeGateway GetUriSchemeGateway()
        {
            return _container.Resolve<UriSchemeGateway>();
        }
    }
}
