/*
 * Registers, on the builder passed in, services for installer downloads and the registration
 * cache; the service's WindowsBootstrap calls it as the last step of InitializeContainer, so these
 * registrations come after all of that method's own ones.
 */
using Autofac;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.LauncherHomeRegion;
using WorkSpacesClient.Common.Services.ResumableDownload;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.WindowsCommon.Infrastructure
{
    /// <summary>
    /// Registrations that the service's and the helper's WindowsBootstrap both need and that
    /// nothing else registers.
    /// </summary>
    public static class WindowsCommonRegistrations
    {
        /// <summary>
        /// Installer download of SilentUpdateWorker, and what the registration cache needs.
        /// </summary>
        public static void RegisterDownloadAndCacheServices(ContainerBuilder builder)
        {
            // All of these are SingleInstance, so every resolve in the container shares one
            // instance.
            builder.RegisterType<ResumableHttpClient>().As<IResumableHttpClient>().SingleInstance();
            builder.RegisterType<FileSystem>().As<IFileSystem>().SingleInstance();
            builder.RegisterType<WindowsDiskSpaceChecker>().As<IDiskSpaceChecker>().SingleInstance();
            builder.RegisterType<DefaultDelayProvider>().As<IDelayProvider>().SingleInstance();
            builder.RegisterType<DefaultJitterGenerator>().As<IJitterGenerator>().SingleInstance();
            // The only registration here without SingleInstance: each resolve of
            // IResumableDownloadService creates a new ResumableDownloadService.
            builder.RegisterType<ResumableDownloadService>().As<IResumableDownloadService>();
            builder.RegisterType<NullSecureDataProtector>().As<ISecureDataProtector>().SingleInstance();
            builder.RegisterType<NoOpLauncherHomeRegionWriter>().As<ILauncherHomeRegionWriter>().SingleInstance();
        }
    }
}
