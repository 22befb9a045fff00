/*
 * Windows-specific bootstrap for the service. It adds WMI, device, app config, thin-client and
 * silent-update registrations on top of those in BaseBootstrap and exposes the finished container.
 * AutoUpdateService creates one instance and resolves ISilentUpdateInteractor,
 * ILogUploaderOrchestrator and ServiceSettingsInteractor from it.
 */
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.LogUploader;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Services.Storage;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.DnsWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Windows.Service.Infrastructure;
using WorkSpacesClient.Windows.Service.Services;
using WorkSpacesClient.Windows.Service.Services.UserProfileRegistrationDiscovery;
using WorkSpacesClient.WindowsCommon;
using WorkSpacesClient.WindowsCommon.CommonInteractors;
using WorkSpacesClient.WindowsCommon.ExternalSettingsUseCase;
using WorkSpacesClient.WindowsCommon.Infrastructure;
using IFile = WorkSpacesClient.Common.Services.Storage.IFile;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.Helpers;

namespace WorkSpacesClient.Windows.Service;

public class WindowsBootstrap : BaseBootstrap
{
    /// <summary>
    /// All the work happens in the base constructor, which calls InitializeContainer below and then
    /// builds the container.
    /// </summary>
    public WindowsBootstrap() : base()
    {
    
    }

    /// <summary>
    /// Returns the same container on every call, built once in the base constructor.
    /// </summary>
    public IContainer GetContainer()
    {
        return _container;
    }

    /// <summary>
    /// Called from BaseBootstrap before Build, so these registrations sit beside the shared ones; a
    /// type registered here for a service already registered there takes precedence as the later
    /// registration.
    /// </summary>
    protected override void InitializeContainer(ContainerBuilder builder)
    {
        builder.RegisterType<WmiInteractor>()
            .As<IWmiInteractor>()
            .SingleInstance();

        builder.RegisterType<WindowsDeviceInformationInteractor>()
            .As<IDeviceInformationInteractor>()
            .SingleInstance();

        builder.RegisterType<WindowsAppConfig>()
            .As<IAppConfig>().SingleInstance();
        
        builder.RegisterType<WindowsDevice>()
            .As<IDevice>().SingleInstance();

        // Registered without SingleInstance, so each resolve gets a new object; the update gateway
        // and workers below follow the same default.
        builder.RegisterType<DesktopUpdateNetworkWorker>()
            .As<IDesktopUpdateNetworkWorker>();
        
        // Singleton, so the instance that AutoUpdateService resolves and runs the update check on
        // is the only one in this container.
        builder.RegisterType<SilentUpdateInteractor>()
            .As<ISilentUpdateInteractor>().SingleInstance();
        
        builder.RegisterType<WindowsExternalSettingsGateway>()
            .As<IExternalSettingsGateway>();

        builder.RegisterType<DesktopUpdateGateway>()
            .As<IDesktopUpdateGateway>();

        builder.RegisterType<SilentUpdateWorker>()
            .As<IDesktopUpdateWorker>();
        
        builder.RegisterType<SilentUpdateInfoWorker>()
            .As<IDesktopUpdateInfoWorker>();

        builder.RegisterType<WindowsThinClient>()
            .As<IThinClient>()
            .SingleInstance();

        // Hands further registrations to a shared helper, on the same builder and before Build.
        WindowsCommonRegistrations.RegisterDownloadAndCacheServices(builder);
    }
}
