/*
 * Windows subclass of BaseBootstrap. It adds platform services to the container: WMI and device
 * information, WindowsAppConfig as IAppConfig, the silent-update interactor with its gateway and
 * workers, external settings, the thin client, and the shared download and cache services. The
 * base constructor calls InitializeContainer during construction, after its own registrations, so
 * these take precedence for any service registered in both places. GetContainer exposes the built
 * container to consumers such as AutoUpdater.
 */
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.WindowsCommon.CommonInteractors;
using WorkSpacesClient.WindowsCommon.ExternalSettingsUseCase;
using WorkSpacesClient.WindowsCommon.Infrastructure;

namespace WorkSpacesClient.Windows.Helper
{
    public class WindowsBootstrap : BaseBootstrap
    {
        /// <summary>
        /// Uses the base parameterless constructor, so the container is fully built before this
        /// empty body runs.
        /// </summary>
        public WindowsBootstrap()
        {
        }

        /// <summary>
        /// Returns the container built in the base constructor. It is non-null once construction
        /// finishes.
        /// </summary>
        public IContainer GetContainer()
        {
            return this._container;
        }

        protected override void InitializeContainer(ContainerBuilder builder)
        {
            builder.RegisterType<WmiInteractor>().As<IWmiInteractor>().SingleInstance();
            builder.RegisterType<WindowsDeviceInformationInteractor>().As<IDeviceInformationInteractor>().SingleInstance();
            // This binding supplies the paths and version that shared services read through
            // IAppConfig.
            builder.RegisterType<Windows.Helper.Infrastructure.WindowsAppConfig>().As<IAppConfig>().SingleInstance();
            builder.RegisterType<WindowsDevice>().As<IDevice>().SingleInstance();
            // The network worker, gateways and workers below have no lifetime, so each consumer
            // gets a new instance. SilentUpdateInteractor holds the ones injected into it for the
            // process lifetime.
            builder.RegisterType<DesktopUpdateNetworkWorker>().As<IDesktopUpdateNetworkWorker>();
            builder.RegisterType<SilentUpdateInteractor>().As<ISilentUpdateInteractor>().SingleInstance();
            builder.RegisterType<WindowsExternalSettingsGateway>().As<IExternalSettingsGateway>();
            builder.RegisterType<DesktopUpdateGateway>().As<IDesktopUpdateGateway>();
            builder.RegisterType<SilentUpdateWorker>().As<IDesktopUpdateWorker>();
            builder.RegisterType<SilentUpdateInfoWorker>().As<IDesktopUpdateInfoWorker>();

            builder.RegisterType<WindowsThinClient>().As<IThinClient>().SingleInstance();

            // Registered after the lines above, so if this helper registers any of the same
            // services, its registrations win.
            WindowsCommonRegistrations.RegisterDownloadAndCacheServices(builder);
        }
    }
}
