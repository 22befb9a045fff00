/*
 * Builds the application's Autofac dependency container. The constructor registers the presenters,
 * interactors, gateways, workers, events and named menu handlers common to every bootstrap, then
 * calls the abstract InitializeContainer so a derived class can add or replace registrations, and
 * then builds the result into _container. After the build it resolves the log, localization,
 * metrics, performance-counter and error-provider services and stores them in static hooks on Log,
 * LocalizedStrings, Metric, PerformanceMonitor and ErrorDefinition. Code that cannot take
 * constructor injection reaches container-built instances through those hooks. Lifetimes differ
 * per registration: a new object per resolve by default, SingleInstance for shared state, and
 * ExternallyOwned where the container does not dispose.
 */
using System;
using System.Collections.Generic;

using Autofac;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Events;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.Infrastructure.Heartbeat;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Services.RemoteConfiguration;
using WorkSpacesClient.Common.Services.RemoteErrors;
using WorkSpacesClient.Common.Services.Storage;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.ReportHeartbeat;
using WorkSpacesClient.Common.UseCases.CommonGateways.DnsWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.Heartbeat;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers;
using WorkSpacesClient.Common.UseCases.CommonGateways.PcoipBroker;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetHeartbeatInfo;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.AuthDelegation;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;
using WorkSpacesClient.Common.UseCases.BeginAuthenticatorUseCase;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor;
using WorkSpacesClient.Common.UseCases.CommonPresenters.StreamingPresenter;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase.CreditViewerUseCase;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.AutoLogUploadUseCase;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorDialogUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.FileTransferUseCase;
using WorkSpacesClient.Common.UseCases.HardwareAccelerationUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.KeySettingsUseCase;
using WorkSpacesClient.Common.UseCases.LegacySettingsMigration;
using WorkSpacesClient.Common.UseCases.MessagingUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuGateway;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.ProxyUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.TerminateUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase;
using WorkSpacesClient.Common.UseCases.SendFeedbackUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase;
using WorkSpacesClient.Common.UseCases.ShellUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.IdleDisconnectTimeout;
using WorkSpacesClient.Common.UseCases.SmartCardPinUseCase;
using WorkSpacesClient.Common.UseCases.IsBetaUseCase;
using WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Common.LogUploader;
using ConnectAttemptTracker = WorkSpacesClient.Common.UseCases.CommonGateways.Tracker.ConnectAttemptTracker;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Aperture;
using ApertureClient = WorkSpacesClient.Common.Services.Aperture.ApertureClient;
using WorkSpacesClient.Common.Services.LauncherHomeRegion;
using WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Derived classes supply their own registrations only through InitializeContainer. Every other
    /// step, including building the container, happens in the base constructor, so constructing a
    /// derived bootstrap completes the whole setup.
    /// </summary>
    public abstract class BaseBootstrap
    {
        #region Fields

        /// <summary>
        /// Assigned exactly once, in the constructor, and never reassigned. Components registered
        /// as SingleInstance live as long as this container.
        /// </summary>
        protected readonly IContainer _container;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts from an empty ContainerBuilder. The chained constructor does all registration and
        /// builds the container.
        /// </summary>
        public BaseBootstrap()
            : this(new ContainerBuilder())
        { }

        /// <summary>
        /// The order matters: common registrations first, then InitializeContainer, then Build,
        /// then the static hooks. Autofac uses the last registration of a service as its default,
        /// so a derived registration for the same interface replaces the one made here. A
        /// ContainerBuilder can be built only once, so a caller passing its own builder must not
        /// build it afterwards.
        /// </summary>
        public BaseBootstrap(ContainerBuilder builder)
        {                 
            // Both are SingleInstance. The object later stored in
            // LocalizedStrings.LocalizationManager and Log._logManager is therefore the same one
            // injected into constructors, unless InitializeContainer registers a replacement.
            builder.RegisterType<LocalizationManager>().As<Services.Localization.ILocalizationManager>().SingleInstance();
            builder.RegisterType<LogManager>().As<ILogManager>().SingleInstance();

            #region Startup usecase
            // With no lifetime call, Autofac's default applies: each resolve of these presenters
            // and interactors creates a fresh object.
            builder.RegisterType<StartupPresenter>();
            builder.RegisterType<StartupInteractor>();
            #endregion

            #region Shell usecase
            builder.RegisterType<ShellPresenter>();
            builder.RegisterType<ShellInteractor>();
            #endregion
            #region RegistrationUseCase
            builder.RegisterType<RegistrationPresenter>();
            // The interactor is SingleInstance while the presenter is per-resolve. Every
            // RegistrationPresenter created therefore shares one interactor and whatever state it
            // holds.
            builder.RegisterType<RegistrationsInteractor>().As<IRegistrationsInteractor>().SingleInstance();
            #endregion
            #region BeginPreSession
            builder.RegisterType<BeginPreSessionPresenter>();
            builder.RegisterType<BeginPreSessionInteractor>().As<IBeginPreSessionInteractor>();
            #endregion
            #region BeginAuthenticator
            builder.RegisterType<BeginAuthenticatorPresenter>();
            builder.RegisterType<BeginAuthenticatorInteractor>().As<IBeginAuthenticatorInteractor>();
            #endregion
            #region ErrorUseCase
            builder.RegisterType<ErrorPresenter>();
            #endregion
            #region CommonGateway
            builder.RegisterType<ConnectAttemptTracker>();
            #endregion

            #region Authenticate use case
            // ExternallyOwned means the container never disposes these objects. If they are
            // IDisposable, the code that resolves them is responsible for disposing them.
            builder.RegisterType<AuthenticateManager>().As<IAuthenticateManager>().ExternallyOwned();

            builder.RegisterType<AuthDelegationPresenter>().ExternallyOwned();

            builder.RegisterType<WarpDriveAuthenticationPresenter>().ExternallyOwned();
            builder.RegisterType<WarpDriveAuthenticationInteractor>().As<IWarpDriveAuthenticationInteractor>().ExternallyOwned();

            builder.RegisterType<SSOAuthenticationPresenter>().ExternallyOwned();
            // Combines SingleInstance with ExternallyOwned. All consumers share one SSO
            // interactor, and the container leaves its disposal to outside code.
            builder.RegisterType<SSOAuthenticationInteractor>().SingleInstance().As<ISSOAuthenticationInteractor>().ExternallyOwned();

            builder.RegisterType<DeviceAuthenticationPresenter>().ExternallyOwned();
            builder.RegisterType<DeviceAuthenticationInteractor>().As<IDeviceAuthenticationInteractor>().ExternallyOwned();

            #endregion
            #region PrepareWorkspaceUserCase(Pre-Session)
            builder.RegisterType<PrepareWorkspacePresenter>().ExternallyOwned();
            builder.RegisterType<PrepareWorkspaceInteractor>().ExternallyOwned();
            #endregion
            #region CommonPresenters
            builder.RegisterType<StreamingPresenter>().ExternallyOwned();
            builder.RegisterType<SessionProvisionPresenter>().ExternallyOwned();
            builder.RegisterType<SessionProvisionInteractor>().ExternallyOwned();
            // Binds session provisioning to the PCoIP gateway. An ISessionProvisionGateway
            // registration made in InitializeContainer would take precedence over this one.
            builder.RegisterType<PcoipSessionProvisionGateway>().As<ISessionProvisionGateway>().ExternallyOwned();
            #endregion
            #region SessionEndedUseCase
            builder.RegisterType<SessionEndedPresenter>().ExternallyOwned();
            builder.RegisterType<SessionEndedInteractor>().As<ISessionEndedInteractor>().ExternallyOwned();
            #endregion

            #region Reconnect UseCase
            builder.RegisterType<ReconnectPresenter>();
            builder.RegisterType<ReconnectInteractor>();
            #endregion

            #region Reauthenticate UseCase
            builder.RegisterType<ReauthenticatePresenter>();
            builder.RegisterType<ReauthenticateInteractor>();
            #endregion

            #region HighlanderHomerunUseCase
            builder.RegisterType<HighlanderHomerunPresenter>();
            builder.RegisterType<HighlanderHomerunInteractor>();
            #endregion

            #region CommonInteractors
            // Among the common interactors, only this one is ExternallyOwned. The others keep the
            // default per-resolve lifetime.
            builder.RegisterType<PrepareHighlanderResourceInteractor>().ExternallyOwned();
            builder.RegisterType<GetAuthInfoInteractor>().As<IGetAuthInfoInteractor>();
            // AuthenticateInteractor and PerformResourceActionInteractor are registered only as
            // their concrete types, so consumers must depend on the classes themselves, not on an
            // interface.
            builder.RegisterType<AuthenticateInteractor>();
            builder.RegisterType<GetResourcesInteractor>().As<IGetResourcesInteractor>();
            builder.RegisterType<PerformResourceActionInteractor>();
            builder.RegisterType<AllocateResourceInteractor>().As<IAllocateResourceInteractor>();
            // Heartbeat
            builder.RegisterType<GetHeartbeatInfoInteractor>().As<IGetHeartbeatInfoInteractor>();
            builder.RegisterType<ReportHeartbeatInteractor>().As<IReportHeartbeatInteractor>();
            builder.RegisterType<HeartbeatTaskFactory>().As<IHeartbeatTaskFactory>();
            #endregion

            #region PCoIP Protocol
            // One ProtocolManager exists per container, and everything that resolves it shares the
            // same instance. Each resolve of IPcoipTcpClientWorker yields a new worker.
            builder.RegisterType<ProtocolManager>().SingleInstance();
            builder.RegisterType<PcoipTcpClientWorker>().As<IPcoipTcpClientWorker>();
            #endregion

            #region UseCaseGateway
            // Each gateway interface is bound here to its WsBroker or ApiGateway implementation.
            // Interactors depend only on the interfaces, so changing the transport means changing
            // these lines or re-registering the interface in InitializeContainer.
            builder.RegisterType<WsBrokerGetAuthInfoGateway>().As<IGetAuthInfoGateway>();
            builder.RegisterType<WsBrokerGetHeartbeatInfoGateway>().As<IGetHeartbeatInfoGateway>();
            builder.RegisterType<WsBrokerAuthenticateGateway>().As<IAuthenticateGateway>();
            builder.RegisterType<WsBrokerGetResourcesGateway>().As<IGetResourcesGateway>();
            builder.RegisterType<WsBrokerAllocateResourceGateway>().As<IAllocateResourceGateway>();
            builder.RegisterType<WsBrokerPerformResourceActionGateway>().As<IPerformResourceActionGateway>();
            builder.RegisterType<WsBrokerByeGateway>().As<IByeGateway>();
            builder.RegisterType<ApiGatewayReportHeartbeatGateway>().As<IReportHeartbeatGateway>();
            #endregion

            builder.RegisterType<RegistrationCacheInteractor>().As<IRegistrationCacheInteractor>().SingleInstance();

            // A single shared event object, so publishers and subscribers resolved anywhere in the
            // container reach the same instance.
            builder.RegisterType<ClientExperienceEvent>().As<IClientExperienceEvent>().SingleInstance();
            // These implementations are SingleInstance. A derived bootstrap that registers another
            // IClientExperienceCoordinator or ILauncherHomeRegionWriter in InitializeContainer
            // replaces them, because the later registration wins.
            builder.RegisterType<NullClientExperienceCoordinator>().As<IClientExperienceCoordinator>().SingleInstance();

            builder.RegisterType<NoOpLauncherHomeRegionWriter>().As<ILauncherHomeRegionWriter>().SingleInstance();

            #region SettingPersistance
            // These providers are registered only under string keys, so they can be reached only
            // through ResolveKeyed with the identical string. The keys must match the factory
            // lambdas below exactly, or resolving the gateways throws.
            builder.RegisterType<FileStorageProvider<List<RegistrationCodePersistenceEntity>>>().Keyed<Services.Storage.IPersistenceProvider<List<RegistrationCodePersistenceEntity>>>("RegistrationListPersistence");
            builder.RegisterType<FileStorageProvider<UserSettingsPersistenceEntity>>().Keyed<Services.Storage.IPersistenceProvider<UserSettingsPersistenceEntity>>("UserSettingsPersistence");
            builder.RegisterType<FileWorker>().As<Services.Storage.IFile>();
            // Each factory passes a fixed setting name and the keyed provider into its gateway.
            // For example, resolving the registration-list gateway builds a
            // SettingPersistenceGateway named "RegistrationList" over the provider keyed
            // "RegistrationListPersistence". Every resolve creates a new gateway and a new
            // provider.
            builder.Register<SettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>>(cb => new SettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>("RegistrationList", cb.ResolveKeyed<Services.Storage.IPersistenceProvider<List<RegistrationCodePersistenceEntity>>>("RegistrationListPersistence"))).As<ISettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>>();
            builder.Register<SettingPersistenceGateway<UserSettingsPersistenceEntity>>(cb => new SettingPersistenceGateway<UserSettingsPersistenceEntity>("UserSettings", cb.ResolveKeyed<Services.Storage.IPersistenceProvider<UserSettingsPersistenceEntity>>("UserSettingsPersistence"))).As<ISettingPersistenceGateway<UserSettingsPersistenceEntity>>();
            #endregion

                       #region SettingPersistence
            // SettingPersistenceInteractor, SettingsInteractor and SessionSettings are all
            // SingleInstance, so every reader and writer of settings works against one shared
            // instance of each.
            builder.RegisterType<SettingPersistenceInteractor>().As<ISettingPersistenceInteractor>().SingleInstance();
            #endregion
            #region SettingInteractor
            builder.RegisterType<SettingsInteractor>().As<ISettingsInteractor>().SingleInstance();
            #endregion
            #region SessionSettings
            builder.RegisterType<SessionSettings>().As<ISessionSettings>().SingleInstance();
            #endregion
            builder.RegisterType<RegistrationManagementPresenter>();

            #region InSession RegistrationEvent
            builder.RegisterType<InSessionInteractor>();
            builder.RegisterType<InSessionMetricTracker>().As<IInSessionMetricTracker>();          
            #endregion

            // Register the IRegistrationEvent for dependency injection.
            builder.RegisterType<RegistrationEvent>().As<IRegistrationEvent>().SingleInstance();

            // The SessionManager is created here rather than by Autofac and registered under both
            // interfaces. ISessionManager and ISessionManagerWithUpdate therefore resolve to the
            // very same object, and a change made through one interface is visible through the
            // other.
            SessionManager manager = new SessionManager();
            builder.RegisterInstance(manager).As<ISessionManager>();
            builder.RegisterInstance(manager).As<ISessionManagerWithUpdate>();
            #region Metrics
            builder.RegisterType<MetricsHttpWorker>().As<IMetricsHttpWorker>();
            // MetricsManager is shared and is later placed in Metric.MetricsManager. The HTTP
            // worker and MetricsPublisher are created per resolve.
            builder.RegisterType<MetricsManager>().As<IMetricsManager>().SingleInstance();
            builder.RegisterType<MetricsPublisher>();
            #endregion
            builder.RegisterType<RemoteErrorProvider>().As<IErrorProvider>().SingleInstance();

            #region ActionHandler/ActionFactory
            // Menu handlers are resolved by these exact string names, and resolving a name that
            // has no registration throws. Renaming a handler therefore means changing the string
            // wherever it is looked up.
            builder.RegisterType<RegistrationUseCaseMenuAction>().Named<IActionHandler>("registration_menuclick_handler");
            builder.RegisterType<RebootUseCaseMenuAction>().Named<IActionHandler>("reboot_action_handler");
            builder.RegisterType<RebuildUseCaseMenuAction>().Named<IActionHandler>("rebuild_action_handler");
            builder.RegisterType<TerminateUseCaseMenuAction>().Named<IActionHandler>("terminate_action_handler");
            builder.RegisterType<ChangeComputeTypeUseCaseMenuAction>().Named<IActionHandler>("change_compute_type_action_handler");
            builder.RegisterType<SwitchRunningModeUseCaseMenuAction>().Named<IActionHandler>("switch_running_mode_action_handler");
            builder.RegisterType<IncreaseVolumeSizeUseCaseMenuAction>().Named<IActionHandler>("increase_volume_size_action_handler");
            builder.RegisterType<DisconnectWorkspaceMenuAction>().Named<IActionHandler>("disconnect_workspace_menuclick_handler");
            builder.RegisterType<QuitWorkspaceMenuAction>().Named<IActionHandler>("quit_workspace_menu_click_handler");
            builder.RegisterType<QuitPoolsWorkspaceMenuAction>().Named<IActionHandler>("quit_pools_workspace_menu_click_handler");
            builder.RegisterType<SendCtrlAltDeleteMenuAction>().Named<IActionHandler>("send_ctrl_alt_delete_menuclick_handler");
            builder.RegisterType<ToggleFullScreenMenuAction>().Named<IActionHandler>("toggle_fullscreen_menuclick_handler");
            builder.RegisterType<ToggleFullScreenOnSelectedMonitorsMenuAction>().Named<IActionHandler>("toggle_fullscreen_on_selected_monitors_menuclick_handler");
            builder.RegisterType<ProxySettingsUseCaseMenuAction>().Named<IActionHandler>("set_proxy_menuclick_handler");
            builder.RegisterType<ChangeLanguageUseCaseMenuAction>().Named<IActionHandler>("change_language_menuclick_handler");
            builder.RegisterType<SendFeedbackUseCaseMenuAction>().Named<IActionHandler>("send_feedback_menuclick_handler");
            builder.RegisterType<OpenUserGuideMenuAction>().Named<IActionHandler>("open_user_guide_menuclick_handler");
            builder.RegisterType<FileTransferMenuAction>().Named<IActionHandler>("file_transfer_menu_handler");
            builder.RegisterType<HealthCheckUseCaseMenuAction>().Named<IActionHandler>("health_check_menuclick_handler");
            builder.RegisterType<WorkspaceInfoUseCaseMenuAction>().Named<IActionHandler>("workspace_info_action_handler");
            builder.RegisterType<HardwareAccelerationUseCaseMenuAction>().Named<IActionHandler>("change_hardware_acceleration_menuclick_handler");
            builder.RegisterType<AboutWorkspaceUseCaseMenuAction>().Named<IActionHandler>("about_workspace_menu_click_handler");
            builder.RegisterType<RegistrationManagementUseCaseMenuAction>().Named<IActionHandler>("registration_management_menuclick_handler");
            builder.RegisterType<DesktopDeviceRedirectionUseCaseMenuAction>().Named<IActionHandler>("desktop_device_redirection_menuclick_handler");
            builder.RegisterType<StreamingSettingsUseCaseMenuAction>().Named<IActionHandler>("streaming_settings_menuclick_handler");
            builder.RegisterType<KeySettingsUseCaseMenuAction>().Named<IActionHandler>("key_settings_menuclick_handler");
            builder.RegisterType<AddInActionHandler>().Named<IActionHandler>("add_in_action_handler");
            builder.RegisterType<AutoLogUploadUseCaseMenuAction>().Named<IActionHandler>("change_auto_log_upload_menuclick_handler");           
            builder.RegisterType<SwitchToNewUIMenuAction>().Named<IActionHandler>("switch_to_new_ui_handler");
            builder.RegisterType<DefaultActionHandler>().Named<IActionHandler>("default_handler");

            // ResourceManager and StateManager are SingleInstance. The menu actions, which are
            // created per resolve, share the same instance of each.
            builder.RegisterType<ResourceManager>().As<IResourceManager>().SingleInstance();

            builder.RegisterType<StateManager>().As<IStateManager>().SingleInstance();
            #endregion

            #region MenuPresenter/MenuInteractor
            // The menu gateway, worker, presenter and interactor are all SingleInstance, so the
            // menu keeps one set of these objects for the container's lifetime. MenuInteractor can
            // be resolved only as its concrete type.
            builder.RegisterType<MenuGateway>().As<IMenuGateway>().SingleInstance();
            builder.RegisterType<MenuWorker>().As<IMenuWorker>().SingleInstance();
            builder.RegisterType<MenuPresenter>().As<IMenuPresenterInput>().SingleInstance();
            builder.RegisterType<MenuInteractor>().SingleInstance();
            #endregion
            builder.RegisterType<RebootPresenter>();
            builder.RegisterType<RebuildPresenter>();
            builder.RegisterType<TerminateUseCase>();
            builder.RegisterType<WorkspaceInfoPresenter>();
            builder.RegisterType<WorkspaceInfoInteractor>();
            builder.RegisterType<ChangeComputeTypePresenter>();
            builder.RegisterType<SwitchRunningModePresenter>();
            builder.RegisterType<SwitchRunningModeInteractor>();
            builder.RegisterType<SwitchRunningModeTransitionPresenter>();
            builder.RegisterType<IncreaseVolumeSizePresenter>();
            builder.RegisterType<ConfirmationPagePresenter>();
            builder.RegisterType<IncreaseVolumeSizeInteractor>().As<IIncreaseVolumeSizeInteractor>();
            builder.RegisterType<IsBetaPresenter>();
            builder.RegisterType<IsBetaInteractor>();
            builder.RegisterType<StreamingSettingsInteractor>();
            builder.RegisterType<StreamingSettingsPresenter>();

            builder.RegisterType<KeySettingsInteractor>().As<IKeySettingsInteractor>();
            builder.RegisterType<KeySettingsPresenter>();

            builder.RegisterType<FileTransferInteractor>();
            builder.RegisterType<FileTransferPresenter>();

            #region DesktopDeviceRedirection            
            // DesktopDeviceRedirectionPresenter has two separate per-resolve registrations, one as
            // itself and one as IDesktopDeviceRedirectionPresenterInput. Resolving the class and
            // resolving the interface therefore produce different instances.
            builder.RegisterType<DesktopDeviceRedirectionPresenter>();
            builder.RegisterType<DesktopDeviceRedirectionPresenter>().As<IDesktopDeviceRedirectionPresenterInput>();            
            // The interactor is SingleInstance, so every presenter instance from either
            // registration above shares it.
            builder.RegisterType<DesktopDeviceRedirectionInteractor>().SingleInstance();
            #endregion

            #region CommonGateway
            // HttpClientWorker is shared, and its settable properties are filled after
            // construction. AllowCircularDependencies lets a property dependency that itself needs
            // IHttpClientWorker receive this same instance instead of causing a
            // circular-dependency error.
            builder.RegisterType<HttpClientWorker>().As<IHttpClientWorker>().SingleInstance().PropertiesAutowired(PropertyWiringOptions.AllowCircularDependencies);
            builder.RegisterType<HttpClientWorkerExceptionMapper>().As<IHttpClientWorkerExceptionMapper>().SingleInstance();
            builder.RegisterType<HttpClientAdapterFactory>().As<IHttpClientAdapterFactory>().SingleInstance();
            builder.RegisterType<FileDownloadWorker>().As<IFileDownloadWorker>();
            builder.RegisterType<CoBrandingGateway>().As<ICoBrandingGateway>();
            builder.RegisterType<MessagingGateway>().As<IMessagingGateway>();
            builder.RegisterType<CoBrandingWorker>().As<ICoBrandingWorker>();
            builder.RegisterType<MessagingWorker>().As<IMessagingWorker>();
            builder.RegisterType<WSAssetFileRetriever>().As<IWSAssetFileRetriever>();
            // CoBrandingData, WSAssetPathProvider, AssetData and RegistrationInfo are concrete
            // per-resolve registrations, so each injection gets a fresh object.
            builder.RegisterType<CoBrandingData>();
            builder.RegisterType<WSAssetPathProvider>();
            builder.RegisterType<AssetData>();
            builder.RegisterType<RegistrationInfo>();
            // The co-branding and messaging interactors are shared, while their gateways and
            // workers are created per resolve for each consumer.
            builder.RegisterType<CoBrandingInteractor>().As<ICobrandingInteractor>().SingleInstance();
            builder.RegisterType<MessagingInteractor>().As<IMessagingInteractor>().SingleInstance();
            #endregion

            // Unlike most presenters here, these are SingleInstance. Every request returns the
            // same presenter object, along with any state it holds.
            builder.RegisterType<ProxyPresenter>().SingleInstance();

            builder.RegisterType<HardwareAccelerationPresenter>().SingleInstance();

            builder.RegisterType<ChangeLanguagePresenter>().SingleInstance();

            builder.RegisterType<CliGateway>().SingleInstance();

            builder.RegisterType<UriSchemeGateway>();
            // Register this object as an IUriSchemeInteractor for dependency injection.
            builder.RegisterType<UriSchemeInteractor>().As<IUriSchemeInteractor>();
            // Both are ExternallyOwned, so the container does not dispose them, and each resolve
            // yields a new instance.
            builder.RegisterType<DisplayWorkspaceStatusPresenter>().ExternallyOwned();
            builder.RegisterType<DisplayWorkspaceStatusInteractor>().ExternallyOwned();

            builder.RegisterType<SendFeedbackInteractor>();

            builder.RegisterType<AboutWorkspacePresenter>();
            builder.RegisterType<CreditViewerPresenter>();

            builder.RegisterType<InstanceSettingsInteractor>().As<IInstanceSettingsInteractor>().SingleInstance();

            builder.RegisterType<WsBrokerHelper>();

            // The navigation, focus and disconnect event objects are SingleInstance, so every
            // component that injects one shares a single instance.
            builder.RegisterType<NavigatingEvent>().SingleInstance();

            builder.RegisterType<FocusEvent>().SingleInstance();

            builder.RegisterType<DisconnectEvent>().SingleInstance();

            // The UDP and TCP workers and the health-check interactor are shared. Each
            // HealthCheckWorker resolve creates a new worker.
            builder.RegisterType<UdpClientWorker>().As<IUdpClientWorker>().SingleInstance();
            builder.RegisterType<TcpClientWorker>().As<ITcpClientWorker>().SingleInstance();
            builder.RegisterType<HealthCheckWorker>().As<IHealthCheckWorker>();
            builder.RegisterType<HealthCheckInteractor>().As<IHealthCheckInteractor>().SingleInstance();
            builder.RegisterType<HealthCheckPresenter>();
            builder.RegisterType<ProtocolAvailability>().As<IProtocolAvailability>().SingleInstance();

            builder.RegisterType<DesktopSettingsMigrator>().SingleInstance();

            // This provider is registered by its closed generic type only, with no key and no
            // interface, so it must be resolved as exactly that type.
            builder.RegisterType<FileStorageProvider<Queue<KeyValuePair<DateTime, string>>>>();

            builder.RegisterType<DebugHelper>().SingleInstance();

            // Locale and error configuration are created per resolve, while
            // RemoteConfigurationManager and RemoteConfigurationEvent are shared.
            builder.RegisterType<LocaleConfiguration>().As<ILocaleConfiguration>();
            builder.RegisterType<ErrorConfiguration>().As<IErrorConfiguration>();
            builder.RegisterType<RemoteConfigurationManager>().As<IRemoteConfigurationManager>().SingleInstance();
            builder.RegisterType<RemoteConfigurationEvent>().SingleInstance();
 
            builder.RegisterType<ExternalSettingsInteractor>().As<IExternalSettingsInteractor>().SingleInstance();

            builder.RegisterType<RegistrationBuilderInteractor>().As<IRegistrationBuilderInteractor>().SingleInstance();
            builder.RegisterType<UsbNotificator>().As<IUsbNotificator>().SingleInstance();

            builder.RegisterType<SmartCardPinPresenter>();

            // Requests for the ConnectionAliasResolver type receive a
            // DesktopConnectionAliasResolver. RegistrationCodeResolver is available only as
            // itself.
            builder.RegisterType<DesktopConnectionAliasResolver>().As<ConnectionAliasResolver>();
            builder.RegisterType<RegistrationCodeResolver>();
            builder.RegisterType<DnsWorker>().As<IDnsWorker>().SingleInstance();

            builder.RegisterType<WorkSpacesStatusTracker>().As<IWorkSpacesStatusTracker>().SingleInstance();

            // Each AddInInteractor resolve creates a new interactor, but all of them share the
            // single AddInsManagerNotifier.
            builder.RegisterType<AddInInteractor>().As<IAddInInteractor>();
            builder.RegisterType<AddInsManagerNotifier>().As<IAddInsManagerNotifier>().SingleInstance();
            
            // The cache is SingleInstance while the gateway is per-resolve, so every gateway
            // instance that injects the cache sees the same one.
            builder.RegisterType<ClientCustomizationCache>().SingleInstance();
            builder.RegisterType<ClientCustomizationServiceGateway>().As<IClientCustomizationServiceGateway>();
            
            builder.RegisterType<ErrorDialogPresenter>();

            #region Register Aperture
            // The lambda returns ApertureEndpointConfig.Default. With SingleInstance it runs at
            // most once, and that object is what every IApertureEndpointConfig dependency
            // receives.
            builder
                .Register(_ => ApertureEndpointConfig.Default)
                .As<IApertureEndpointConfig>()
                .SingleInstance();

            // The using alias at the top pins ApertureClient to the Services.Aperture type. One
            // client is shared across the container.
            builder
                .RegisterType<ApertureClient>()
                .As<IApertureClient>()
                .SingleInstance();

            builder.RegisterType<SwitchBackSurveyTrigger>().As<ISwitchBackSurveyTrigger>().SingleInstance();
            builder.RegisterType<SwitchBackSurveyPresenter>();
            builder.RegisterType<AutoLogUploadPresenter>().SingleInstance();
            // LogUploaderOrchestrator is shared, while the archiver, the two factories and the
            // eligibility tracker are created per resolve, so each consumer gets its own tracker.
            builder.RegisterType<LogUploaderOrchestrator>().As<ILogUploaderOrchestrator>().SingleInstance();
            builder.RegisterType<FileArchiver>().As<IFileArchiver>();
            builder.RegisterType<DiagnosticUploadPublisherFactory>().As<IDiagnosticUploadPublisherFactory>();
            builder.RegisterType<DiagnosticUploaderListenerFactory>().As<IDiagnosticUploaderListenerFactory>();
            builder.RegisterType<FileUploadEligibilityTracker>().As<IFileUploadEligibilityTracker>();

            // Register to the container as the IProtocolMetricsCalculator
            builder.RegisterType<ProtocolMetricsCalculator>().As<IProtocolMetricsCalculator>();

            builder.RegisterType<IdleDisconnectTimeoutPresenter>();

            // A single EndpointFallbackHelper serves every consumer for the container's lifetime.
            builder
                .RegisterType<EndpointFallbackHelper>()
                .As<IEndpointFallbackHelper>()
                .SingleInstance();
            #endregion

            // This call runs inside the base constructor, before any derived constructor body, so
            // an override must not rely on fields the derived constructor sets. Its registrations
            // come after the common ones, so they become the defaults for any service registered
            // twice.
            InitializeContainer(builder);

            // After this line, nothing more can be registered through builder, because a
            // ContainerBuilder can be built only once.
            _container = builder.Build();

            // The static hooks are filled only after Build. Any use of Log, LocalizedStrings,
            // Metric, PerformanceMonitor or ErrorDefinition before this point sees whatever those
            // statics held earlier, not these services.
            Log._logManager = _container.Resolve<ILogManager>();
            LocalizedStrings.LocalizationManager = _container.Resolve<Services.Localization.ILocalizationManager>();
            Metric.MetricsManager = _container.Resolve<Services.Metrics.IMetricsManager>();
            // Nothing above registers IPerformanceCounter, so InitializeContainer must register
            // it. Otherwise Resolve throws, and the constructor fails before
            // ErrorDefinition._errorProvider is set.
            PerformanceMonitor.PerformanceCounter = _container.Resolve<IPerformanceCounter>();
            ErrorDefinition._errorProvider = _container.Resolve<IErrorProvider>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called exactly once, with the same builder, after the common registrations and before
        /// Build.
        /// </summary>
        protected abstract void InitializeContainer(ContainerBuilder builder);

        #endregion
    }
}
