/*
 * Builds the Autofac container for the service. The constructor first registers shared logging,
 * HTTP, DNS, settings, registration, log upload, metrics, signature-check and localization
 * services. It then calls the abstract InitializeContainer so a subclass can add its platform
 * registrations to the same builder, and builds the container. After the build it resolves the
 * log, metrics and localization managers and hands them to the static Log, Metric and
 * LocalizedStrings holders. Each bootstrap instance owns its own container, so singletons are
 * shared only within that container.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Autofac;
using Autofac.Core;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.LogUploader;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Services.Storage;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.DnsWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using LocalizationManager = WorkSpacesClient.Windows.Helper.Services.Localization.LocalizationManager;
using FileWorker = WorkSpacesClient.Common.Services.Storage.FileWorker;
using IFile = WorkSpacesClient.Common.Services.Storage.IFile;
using LogManager = WorkSpacesClient.Common.Infrastructure.Diagnostics.LogManager;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Windows.Service.Services;
using WorkSpacesClient.Windows.Service.Services.UserProfileRegistrationDiscovery;

namespace WorkSpacesClient.Common.Infrastructure;

/// <summary>
/// Subclasses add registrations through InitializeContainer and read the result through the
/// protected _container field.
/// </summary>
public abstract class BaseBootstrap
{
    /// <summary>
    /// Set once at the end of the constructor and never replaced; each SingleInstance registration
    /// below yields one object per this container.
    /// </summary>
    protected readonly IContainer _container;

    /// <summary>
    /// Chains to the builder overload with a fresh ContainerBuilder, so the container holds only
    /// what this class and the subclass register.
    /// </summary>
    public BaseBootstrap() : this(new ContainerBuilder())
    {
    }

    public BaseBootstrap(ContainerBuilder builder)
    {
        builder.RegisterType<LogManager>()
            .As<ILogManager>()
            .SingleInstance();
        
        builder.RegisterType<RegistrationEvent>()
            .As<IRegistrationEvent>()
            .SingleInstance();
        
        builder.RegisterType<HttpClientWorkerExceptionMapper>()
            .As<IHttpClientWorkerExceptionMapper>()
            .SingleInstance();
        
        builder.RegisterType<HttpClientAdapterFactory>()
            .As<IHttpClientAdapterFactory>()
            .SingleInstance(); 
        
        // Autofac fills HttpClientWorker's properties after constructing it, and
        // AllowCircularDependencies lets a dependency cycle that runs through those properties
        // resolve instead of failing.
        builder.RegisterType<HttpClientWorker>()
            .As<IHttpClientWorker>()
            .PropertiesAutowired(PropertyWiringOptions.AllowCircularDependencies)
            .SingleInstance();

        builder.RegisterType<SettingPersistenceInteractor>()
            .As<ISettingPersistenceInteractor>()
            .SingleInstance();
        
        // With no lifetime call, Autofac's default applies, so each resolve of IFile gets a new
        // FileWorker; the same holds for the other registrations here that lack SingleInstance.
        builder.RegisterType<FileWorker>().As<IFile>();

        builder.RegisterType<UserProfileRegistrationDiscovery>()
            .As<IUserProfileRegistrationDiscovery>()
            .SingleInstance();

        builder.RegisterType<ServiceRegistrationListGateway>()
            .As<ISettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>>()
            .SingleInstance();
        
        builder.RegisterType<ServiceUserSettingsGateway>()
            .As<ISettingPersistenceGateway<UserSettingsPersistenceEntity>>()
            .SingleInstance();
        
        builder.RegisterType<ExternalSettingsInteractor>()
            .As<IExternalSettingsInteractor>()
            .SingleInstance();

        // Exposed under the ConnectionAliasResolver type rather than an interface, so consumers
        // asking for ConnectionAliasResolver receive a DesktopConnectionAliasResolver.
        builder.RegisterType<DesktopConnectionAliasResolver>()
            .As<ConnectionAliasResolver>();
        
        // Registered only as its concrete type, so it must be requested as
        // RegistrationCodeResolver itself; MetricsPublisher and ProtocolManager below follow the
        // same pattern.
        builder.RegisterType<RegistrationCodeResolver>();
        
        builder.RegisterType<DnsWorker>()
            .As<IDnsWorker>()
            .SingleInstance();
        
        builder.RegisterType<RegistrationBuilderInteractor>()
            .As<IRegistrationBuilderInteractor>()
            .SingleInstance();
        
        builder.RegisterType<ClientCustomizationServiceGateway>().As<IClientCustomizationServiceGateway>();

        builder.RegisterType<SessionSettings>()
            .As<ISessionSettings>()
            .SingleInstance();

        builder.RegisterType<RegistrationCacheInteractor>()
            .As<IRegistrationCacheInteractor>()
            .SingleInstance();

        // One registration with two service types, so resolving ServiceSettingsInteractor
        // directly, as AutoUpdateService does, returns the same singleton as resolving
        // ISettingsInteractor.
        builder.RegisterType<ServiceSettingsInteractor>()
            .AsSelf()
            .As<ISettingsInteractor>()
            .SingleInstance();

        builder.RegisterType<LogUploaderOrchestrator>()
            .As<ILogUploaderOrchestrator>()
            .SingleInstance();
        builder.RegisterType<FileArchiver>()
            .As<IFileArchiver>();
        
        builder.RegisterType<DiagnosticUploadPublisherFactory>()
            .As<IDiagnosticUploadPublisherFactory>();
        
        builder.RegisterType<DiagnosticUploaderListenerFactory>()
            .As<IDiagnosticUploaderListenerFactory>();
        
        builder.RegisterType<FileUploadEligibilityTracker>()
            .As<IFileUploadEligibilityTracker>();
        builder.RegisterType<ProtocolManager>()
            .SingleInstance();

        builder.RegisterType<EndpointFallbackHelper>()
            .As<IEndpointFallbackHelper>()
            .SingleInstance();

        builder.RegisterType<MetricsHttpWorker>()
            .As<IMetricsHttpWorker>();

        builder.RegisterType<MetricsManager>()
            .As<IMetricsManager>()
            .SingleInstance();
        builder.RegisterType<MetricsPublisher>();

        builder.RegisterType<DsaSignatureFileValidator>()
            .As<IFileValidator>()
            .SingleInstance();
        
        // Register localization manager
        builder.RegisterType<LocalizationManager>()
            .As<ILocalizationManager>()
            .SingleInstance();
        
        // One object is registered under two interfaces, so state changed through
        // ISessionManagerWithUpdate is what ISessionManager consumers read.
        var sessionManager = new SessionManager();
        builder.RegisterInstance(sessionManager).As<ISessionManager>();
        builder.RegisterInstance(sessionManager).As<ISessionManagerWithUpdate>();

        // Runs before Build so subclass registrations land in the same container, and because
        // Autofac's last registration for a service wins by default, a subclass can replace a type
        // registered above. Since it is called from the base constructor, it runs before any
        // subclass constructor body.
        InitializeContainer(builder);

        _container = builder.Build();
        
        // Initialize LocalizedStrings with the registered LocalizationManager
        LocalizedStrings.LocalizationManager = _container.Resolve<ILocalizationManager>();
        
        // Initialize Log with LogManager from container
        Log._logManager = _container.Resolve<ILogManager>();
        
        // Initialize Metric with MetricsManager from container
        Metric.MetricsManager = _container.Resolve<IMetricsManager>();
        
        // Initialize Metric.Region with default region
        Metric.Region = Regions.DefaultRegion;
    }

    /// <summary>
    /// Implementations only add registrations; the container does not exist yet when this is
    /// called.
    /// </summary>
    protected abstract void InitializeContainer(ContainerBuilder builder);
}
