/*
 * Builds the Autofac container shared by the helper. The constructor registers the
 * platform-neutral services, calls the abstract InitializeContainer so a subclass can add
 * Windows-specific ones, then builds the container. Afterwards it wires several static facades
 * (localization, logging, metrics) to singletons resolved from that container. Everything,
 * including those statics, is ready once a subclass constructor returns.
 */
namespace WorkSpacesClient.Windows.Helper
{
    using Autofac;
    using Common.Entity;
    using Common.Infrastructure;
    using Common.Infrastructure.Diagnostics;
    using Common.Infrastructure.Events;
    using Common.Helpers;
    using Common.LogUploader;
    using Common.Protocol;
    using Common.Services.Localization;
    using Common.Services.Metrics;
    using Common.Services.Storage;
    using Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
    using Common.UseCases.CommonGateways.DnsWorker;
    using Common.UseCases.CommonGateways.HttpClientWorker;
    using Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
    using Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver;
    using Common.UseCases.ExternalSettingsUseCase;
    using Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
    using Common.UseCases.SettingUseCase;
    using Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
    using System.Collections.Generic;

    /// <summary>
    /// Subclasses supply platform registrations. Resolution from _container is only possible after
    /// this constructor completes.
    /// </summary>
    public abstract class BaseBootstrap
    {
        /// <summary>
        /// Assigned once in the constructor. After Build no further registrations can be added.
        /// </summary>
        protected readonly IContainer _container;

        /// <summary>
        /// Default path: starts from an empty builder, so the only registrations are the ones made
        /// below.
        /// </summary>
        public BaseBootstrap() : this(new ContainerBuilder()) { }

        /// <summary>
        /// A caller may pass a builder holding earlier registrations. Autofac uses the last
        /// registration for a service, so later ones here and in InitializeContainer take
        /// precedence.
        /// </summary>
        public BaseBootstrap(ContainerBuilder builder)
        {
            // General
            builder.RegisterType<LogManager>().As<ILogManager>().SingleInstance();
            // Single shared instance, so every component resolving IRegistrationEvent sees the
            // same object.
            builder.RegisterType<RegistrationEvent>().As<IRegistrationEvent>().SingleInstance();

            // HttpClientWorker
            builder.RegisterType<HttpClientWorkerExceptionMapper>().As<IHttpClientWorkerExceptionMapper>().SingleInstance();
            builder.RegisterType<HttpClientAdapterFactory>().As<IHttpClientAdapterFactory>().SingleInstance();
            // Property injection with circular dependencies allowed lets this singleton get
            // properties whose types depend back on it, which constructor injection alone would
            // reject.
            builder.RegisterType<HttpClientWorker>()
                .As<IHttpClientWorker>()
                .PropertiesAutowired(PropertyWiringOptions.AllowCircularDependencies)
                .SingleInstance();

            // Object Persistence (start)
            builder.RegisterType<SettingPersistenceInteractor>().As<ISettingPersistenceInteractor>().SingleInstance();
            // No lifetime given, so Autofac's default applies and each dependent gets its own
            // FileWorker.
            builder.RegisterType<FileWorker>().As<IFile>();

            // Keyed registrations: the key strings must match the ResolveKeyed calls in the
            // gateway lambdas below, or resolving those gateways fails.
            builder
                .RegisterType<FileStorageProvider<List<RegistrationCodePersistenceEntity>>>()
                .Keyed<IPersistenceProvider<List<RegistrationCodePersistenceEntity>>>("RegistrationListPersistence");
            // The two gateway lambdas below have no lifetime set, so each resolution builds a new
            // gateway around a new keyed provider.
            builder
                .RegisterType<FileStorageProvider<UserSettingsPersistenceEntity>>()
                .Keyed<IPersistenceProvider<UserSettingsPersistenceEntity>>("UserSettingsPersistence");

            // -- Registration List Persistence
            builder.Register(cb => new SettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>(
                "RegistrationList",
                cb.ResolveKeyed<IPersistenceProvider<List<RegistrationCodePersistenceEntity>>>("RegistrationListPersistence"))
            ).As<ISettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>>();

            // -- User Settings Persistence
            builder.Register(cb => new SettingPersistenceGateway<UserSettingsPersistenceEntity>(
                 "UserSettings",
                 cb.ResolveKeyed<IPersistenceProvider<UserSettingsPersistenceEntity>>("UserSettingsPersistence"))
             ).As<ISettingPersistenceGateway<UserSettingsPersistenceEntity>>();
            // Object Persistence (stop)

            // External settings
            builder.RegisterType<ExternalSettingsInteractor>().As<IExternalSettingsInteractor>().SingleInstance();

            // Registration builder
            builder.RegisterType<DesktopConnectionAliasResolver>().As<ConnectionAliasResolver>();
            // Registered as its concrete type only, so consumers must ask for
            // RegistrationCodeResolver itself, not an interface.
            builder.RegisterType<RegistrationCodeResolver>();
            builder.RegisterType<DnsWorker>().As<IDnsWorker>().SingleInstance();
            builder.RegisterType<RegistrationBuilderInteractor>().As<IRegistrationBuilderInteractor>().SingleInstance();
            // Transient, unlike the singleton interactors around it.
            builder.RegisterType<ClientCustomizationServiceGateway>().As<IClientCustomizationServiceGateway>();

            // Session settings
            builder.RegisterType<SessionSettings>().As<ISessionSettings>().SingleInstance();

            // Registration Cache
            builder.RegisterType<RegistrationCacheInteractor>().As<IRegistrationCacheInteractor>().SingleInstance();

            // Singleton, so settings state lives in one object for the process lifetime.
            builder.RegisterType<SettingsInteractor>().As<ISettingsInteractor>().SingleInstance();

            // The orchestrator is a singleton. The archiver, factories and tracker below are
            // transient and created fresh for each consumer.
            builder.RegisterType<LogUploaderOrchestrator>().As<ILogUploaderOrchestrator>().SingleInstance();
            builder.RegisterType<FileArchiver>().As<IFileArchiver>();
            builder.RegisterType<DiagnosticUploadPublisherFactory>().As<IDiagnosticUploadPublisherFactory>();
            builder.RegisterType<DiagnosticUploaderListenerFactory>().As<IDiagnosticUploaderListenerFactory>();
            builder.RegisterType<FileUploadEligibilityTracker>().As<IFileUploadEligibilityTracker>();

            // Resolvable only as ProtocolManager itself, with one shared instance.
            builder.RegisterType<ProtocolManager>().SingleInstance();
            builder.RegisterType<EndpointFallbackHelper>().As<IEndpointFallbackHelper>().SingleInstance();

            // Metrics
            builder.RegisterType<MetricsHttpWorker>().As<IMetricsHttpWorker>();
            // The manager is shared. The HTTP worker above and the publisher below are created per
            // dependency.
            builder.RegisterType<MetricsManager>().As<IMetricsManager>().SingleInstance();
            builder.RegisterType<MetricsPublisher>();

            // File signature validation
            builder.RegisterType<DsaSignatureFileValidator>()
                .As<IFileValidator>()
                .SingleInstance();

            // Localization
            builder.RegisterType<Services.Localization.LocalizationManager>()
                .As<ILocalizationManager>()
                .SingleInstance();

            // Created by hand so a single object can be registered under two services.
            var sessionManager = new SessionManager();
            builder.RegisterInstance(sessionManager).As<ISessionManager>();
            // Both ISessionManager and ISessionManagerWithUpdate resolve to the same
            // sessionManager instance.
            builder.RegisterInstance(sessionManager).As<ISessionManagerWithUpdate>();

            // Platform-specific DI
            InitializeContainer(builder);
            // Must follow InitializeContainer so subclass registrations are included. Those come
            // last, so they win for any service registered twice.
            _container = builder.Build();

            // The statics are assigned after Build because they need resolved singletons. Code
            // that uses them depends on a bootstrap having been constructed first.
            LocalizedStrings.LocalizationManager = _container.Resolve<ILocalizationManager>();

            Log._logManager = _container.Resolve<ILogManager>();
            Metric.MetricsManager = _container.Resolve<IMetricsManager>();
            // Metrics default to Regions.DefaultRegion until some other code changes
            // Metric.Region.
            Metric.Region = Regions.DefaultRegion;

        }

        /// <summary>
        /// Runs inside the base constructor, before the subclass constructor body, so overrides
        /// must not depend on subclass instance fields set there.
        /// </summary>
        protected abstract void InitializeContainer(ContainerBuilder builder);
    }
}
