/*
 * Builds the Autofac container for the Android client in two stages. The static getBuilder
 * registers the objects tied to the running MainActivity, and its builder goes to the
 * BaseBootstrap constructor. The overridden InitializeContainer then adds the Android routers,
 * named menu actions, desktop update workers and platform services. Callers get objects from the
 * built _container through Resolve<T> and the three properties at the end. Registrations without
 * SingleInstance or RegisterInstance get Autofac's default lifetime, so each resolve creates a new
 * object.
 */
using Android.Content;
using Autofac;
using Xamarin.Essentials;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Droid.InSession;
using IDroidWindowManagerInterface = WorkSpacesClient.Droid.InSession.IDroidWindowManagerInterface;
using WorkSpacesClient.Droid.InSession.ProtocolAdapter;
using WorkSpacesClient.Droid.InSession.Router;
using WorkSpacesClient.Droid.WindowManager;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.Menu.Action;
using WorkSpacesClient.Droid.UseCases.Authenticate;
using WorkSpacesClient.Droid.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Droid.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Droid.UseCases.DroidInSessionSettingsUseCase;
using WorkSpacesClient.Droid.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Droid.UseCases.LoggingSettingUseCase;
using WorkSpacesClient.Droid.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Droid.UseCases.ProtocolAvailability;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Droid.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Droid.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Droid.UseCases.StartupUseCase;
using WorkSpacesClient.Droid.Util;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase;
using WorkSpacesClient.Droid.InSession.Mouse;
using SharedCommon = WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid.Infrastructure
{
    /// <summary>
    /// Android's bootstrap for dependency injection, creates main objects and relationships
    /// </summary>
    public class DroidBootstrap : Common.Infrastructure.BaseBootstrap
    {
        /// <summary>
        /// Android's constructor
        /// </summary>
        /// <param name="activity">activity in  context</param>
        public DroidBootstrap(MainActivity activity) : base(getBuilder(activity)) { }

        /// <summary>
        /// Registers the activity-bound objects that the base bootstrap needs before
        /// InitializeContainer runs. DroidDevice and RouterService are created here eagerly with
        /// the activity.
        /// </summary>
        private static ContainerBuilder getBuilder(MainActivity activity)
        {
            // getBuilder is static because it runs in the base constructor call, before this
            // instance exists.
            var builder = new ContainerBuilder();
            // The device is built immediately, so its package manager lookups run while the
            // bootstrap is being constructed. It is exposed only as IDevice, so resolving the
            // concrete DroidDevice type fails.
            builder.RegisterInstance(new DroidDevice(activity)).As<IDevice>().SingleInstance();
            // RouterService is exposed only under its concrete type, so consumers must depend on
            // RouterService and not on an interface.
            builder.RegisterInstance(new RouterService(activity)).As<RouterService>().SingleInstance();
            // ExternallyOwned stops the container from disposing the activity, whose lifetime
            // Android controls.
            builder.RegisterInstance(activity).As<MainActivity>().ExternallyOwned();
            // The application context is registered instead of the activity, so a dependency on
            // Context does not keep the activity alive.
            builder.RegisterInstance(activity.ApplicationContext).As<Context>();
            // This builder becomes the one the base class later finishes and builds.
            return builder;
        }

        /// <summary>
        /// When a service registered here is also registered elsewhere in the same builder, Autofac
        /// resolves the registration made last.
        /// </summary>
        protected override void InitializeContainer(ContainerBuilder builder)
        {
            builder.RegisterType<DroidTimeZoneService>().As<ITimeZoneService>().SingleInstance();
            // PopupService has no interface registration, so it can only be injected by its class
            // type.
            builder.RegisterType<PopupService>().SingleInstance();

            // inSession
            builder.RegisterType<InSessionRouter>().As<Common.InSession.IInSessionRouter>();
            // AsSelf and the interface share one singleton, so code asking for either
            // DialogService or IDialogService gets the same object.
            builder.RegisterType<DialogService>().AsSelf().As<IDialogService>().SingleInstance();

            // The mobile resolver is registered under the ConnectionAliasResolver class itself. A
            // new instance is created on every resolve.
            builder.RegisterType<MobileConnectionAliasResolver>().As<ConnectionAliasResolver>();

            // As a single instance, every presenter that depends on IMenuPresenterOutput writes to
            // the same DroidMenu.
            builder.RegisterType<DroidMenu>().As<IMenuPresenterOutput>().SingleInstance();
            builder.RegisterType<MenuRouter>().As<IMenuRouter>();

            builder.RegisterType<StartupRouter>().As<IStartupRouter>();

            // The full namespace selects the Android PerformanceCounter, and SharedCommon points
            // at the shared diagnostics interface.
            builder.RegisterType<Infrastructure.Diagnostics.PerformanceCounter>().As<SharedCommon.IPerformanceCounter>().SingleInstance();

            // The migrator is registered only as its concrete type and lives for the whole
            // container.
            builder.RegisterType<DroidLegacySettingMigrator>().SingleInstance();

            // Named registrations must be resolved by these exact strings; renaming one breaks its
            // lookup.
            builder.RegisterType<DroidInSessionSettingsMenuAction>().Named<IActionHandler>("droid_in_session_settings_action_handler");

            // Named registrations are invisible to a plain Resolve<IActionHandler>. They are found
            // only through a named lookup.
            builder.RegisterType<ToggleTrackpadModeMenuAction>().Named<IActionHandler>("droid_toggle_trackpad_mode_menu_action_handler");

            // These routers have the default lifetime, so each consumer gets its own router
            // instance.
            builder.RegisterType<BeginPreSessionRouter>().As<IBeginPreSessionRouter>();
            // ExternallyOwned means the container never disposes these instances, so their
            // consumers must do so.
            builder.RegisterType<DisplayWorkspaceStatusRouter>().As<IDisplayWorkspaceStatusRouter>().ExternallyOwned();
            builder.RegisterType<SwitchRunningModeRouter>().As<ISwitchRunningModeRouter>();
            builder.RegisterType<RegistrationRouter>().As<IRegistrationRouter>();
            // Like the status router above, interactors resolved here are not disposed with the
            // container.
            builder.RegisterType<DroidDeviceAuthenticationInteractor>().As<IDeviceAuthenticationInteractor>().ExternallyOwned();
            builder.RegisterType<AuthenticateRouter>().As<IAuthenticateRouter>();
            builder.RegisterType<PrepareWorkspaceRouter>().As<IPrepareWorkspaceRouter>();
            builder.RegisterType<ErrorRouter>().As<IErrorRouter>();
            builder.RegisterType<SessionEndedRouter>().As<ISessionEndedRouter>();
            builder.RegisterType<SessionProvisionRouter>().As<ISessionProvisionRouter>();
            // The singleton means every consumer reads the same protocol availability object.
            builder.RegisterType<DroidProtocolAvailability>().As<IProtocolAvailability>().SingleInstance();
            builder.RegisterType<IncreaseVolumeSizeRouter>().As<IIncreaseVolumeSizeRouter>();

            // The five desktop update types are created per resolve, so two interactors never
            // share a worker or a gateway.
            builder.RegisterType<DesktopUpdateInteractor>().As<IDesktopUpdateInteractor>();
            builder.RegisterType<DesktopUpdateWorker>().As<IDesktopUpdateWorker>();
            builder.RegisterType<DesktopUpdateGateway>().As<IDesktopUpdateGateway>();
            builder.RegisterType<DesktopUpdateNetworkWorker>().As<IDesktopUpdateNetworkWorker>();
            builder.RegisterType<DesktopUpdateInfoWorker>().As<IDesktopUpdateInfoWorker>();

            // This gateway is a separate instance from the one DroidDevice constructs for itself
            // with new.
            builder.RegisterType<DroidExternalSettingsGateway>().As<IExternalSettingsGateway>();
            // The shared ISecureDataProtector is the Null implementation from Common.Helpers.
            builder.RegisterType<Common.Helpers.NullSecureDataProtector>().As<Common.Helpers.ISecureDataProtector>().SingleInstance();

            // PcoipProtocolAdapter is registered only by its class type. A new adapter is created
            // on each resolve.
            builder.RegisterType<PcoipProtocolAdapter>();
            // DroidSessionFactory is one object for the whole container lifetime.
            builder.RegisterType<DroidSessionFactory>().SingleInstance();
            // One shared instance serves all five service interfaces, so every one of them sees
            // the same window state.
            builder.RegisterType<DroidWindowManager>().As<IDroidWindowManagerInterface.IDroidWindowManager>().As<Common.InSession.IWindowManager>().As<Common.InSession.IMainThread>().As<IDisconnectWorkspaceMenuAction>().SingleInstance();

            // This and the handlers below use the same named pattern. The key strings must match
            // the lookups character for character.
            builder.RegisterType<ToggleKeyboardMenuAction>().Named<IActionHandler>("droid_toggle_keyboard_menu_action_handler");

            // The common DefaultThinClient serves IThinClient as a single shared instance.
            builder.RegisterType<Common.UseCases.CommonInteractors.DefaultThinClient>().As<IThinClient>().SingleInstance();

            builder.RegisterType<WindowsMenuAction>().Named<IActionHandler>("droid_windows_menu_action_handler");

            builder.RegisterType<SendCtrlAltDeleteMenuAction>().Named<IActionHandler>("droid_send_ctrl_alt_delete_action_handler");

            // This name has no droid_ prefix, unlike the handlers above, and must be looked up
            // exactly as written.
            builder.RegisterType<LoggingSettingMenuAction>().Named<IActionHandler>("logging_setting_action_handler");

            // register the implemented empty AddInsManager
            builder.RegisterType<Common.UseCases.AddInsUseCase.EmptyAddInsManager>().As<Common.UseCases.AddInsUseCase.IAddInsManager>().SingleInstance();
        }

        /// <summary>
        /// A type that is not registered makes Autofac throw ComponentNotRegisteredException here;
        /// it does not return null.
        /// </summary>
        public T Resolve<T>()
        {
            // _container comes from the base class and must be built before any resolve is made.
            return _container.Resolve<T>();
        }

        /// <summary>
        /// Resolved on each access, so the lifetime of the result follows its registration.
        /// </summary>
        public StartupPresenter StartupPresenter => _container.Resolve<StartupPresenter>();
        /// <summary>
        /// Each read of this property resolves again from the container.
        /// </summary>
        public UriSchemeGateway UriSchemeGateway => _container.Resolve<UriSchemeGateway>();
        /// <summary>
        /// Device returns the DroidDevice created in getBuilder, the same object on every read.
        /// </summary>
        public IDevice Device => _container.Resolve<IDevice>();
    }
}
