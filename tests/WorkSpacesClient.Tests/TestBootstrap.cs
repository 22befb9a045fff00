using System;
using System.IO;
using System.Reflection;
using Autofac;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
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
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.UseCases.ShellUseCase;
using WorkSpacesClient.Common.UseCases.SmartCardPinUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase;

namespace WorkSpacesClient.Tests
{
    /// <summary>
    /// The core's bootstrap as a front-end completes it, with the platform services replaced by
    /// fakes that do nothing; the device points at a temporary folder.
    /// </summary>
    internal sealed class TestBootstrap : BaseBootstrap
    {
        private static readonly Lazy<TestBootstrap> _instance = new Lazy<TestBootstrap>(() => new TestBootstrap());

        /// <summary>Interfaces that only the front-ends implement.</summary>
        private static readonly Type[] PlatformServices =
        {
            typeof(IWindowManager), typeof(IMainThread), typeof(IPerformanceCounter), typeof(ITimeZoneService),
            typeof(IExternalSettingsGateway), typeof(IDisconnectWorkspaceMenuAction), typeof(ISendCtrlAltDeleteMenuAction),
            typeof(IToggleFullScreenMenuAction), typeof(IToggleFullScreenOnSelectedMonitorsMenuAction),
            typeof(IStartupRouter), typeof(IShellRouter), typeof(IRegistrationRouter), typeof(IBeginPreSessionRouter),
            typeof(IAuthenticateRouter), typeof(IPrepareWorkspaceRouter), typeof(ISessionProvisionRouter),
            typeof(ISessionEndedRouter), typeof(IErrorRouter), typeof(IMenuRouter), typeof(IDisplayWorkspaceStatusRouter),
            typeof(IHighlanderHomerunRouter), typeof(ISmartCardPinRouter), typeof(IIncreaseVolumeSizeRouter),
            typeof(ISwitchRunningModeRouter), typeof(ISwitchBackSurveyRouter),
        };

        public static TestBootstrap Instance => _instance.Value;

        public IContainer Container => _container;

        protected override void InitializeContainer(ContainerBuilder builder)
        {
            builder.RegisterInstance(new TestDevice()).As<IDevice>();
            // The core's own implementations that a desktop front-end picks.
            builder.RegisterType<NullSecureDataProtector>().As<ISecureDataProtector>().SingleInstance();
            builder.RegisterType<EmptyAddInsManager>().As<IAddInsManager>().SingleInstance();
            builder.RegisterType<DefaultCertStoreGateway>().As<ICertStoreGateway>();
            builder.RegisterType<DefaultThinClient>().As<IThinClient>().SingleInstance();
            builder.RegisterType<EmptyUsbDevicesWatcher>().As<IUsbDevicesWatcher>();
            builder.RegisterType<EmptyDesktopDeviceRedirectionGateway>().As<IDesktopDeviceRedirectionGateway>();
            builder.RegisterType<EmptyDesktopUpdateInteractor>().As<IDesktopUpdateInteractor>();
            foreach (var service in PlatformServices)
            {
                builder.Register(_ => DispatchProxy.Create(service, typeof(NothingProxy))).As(service).SingleInstance();
            }
        }

        /// <summary>Answers every call with the return type's default.</summary>
        public class NothingProxy : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var type = targetMethod.ReturnType;
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        private sealed class TestDevice : IDevice
        {
            private static readonly string Root = Directory.CreateTempSubdirectory("wsc-tests-").FullName + Path.DirectorySeparatorChar;

            public TestDevice()
            {
                // The bundled assets the error provider and the menu load at start, empty.
                File.WriteAllText(Path.Combine(Root, "ErrorCodes.json"), "{\"version\": 1, \"localizer_version\": 1, \"error_codes\": []}");
                File.WriteAllText(Path.Combine(Root, "MenuTemplate.json"), "{\"Menu\": []}");
                using (new System.Resources.ResourceWriter(Path.Combine(Root, "LocalizedResources.resources"))) { }
            }

            public string ProductVersion => "1.0.0";
            public string Platform => "Linux";
            public string PlatformAppName => "WorkSpaces";
            public string PlatformForCoBranding => "Linux";
            public string GetIp() => "127.0.0.1";
            public string GetSerialNumber() => "test-serial";
            public string GetDeviceUUID() => "test-uuid";
            public string ClientReleaseDate => "2026-01-01";
            public string GetUpdateUrl(Region region) => null;
            public string GetCustomUpdateUrl(Region region) => null;
            public string BaseDirectory => Root;
            public string AssetsDirectory => Root;
            public string AppDataFolder => Root;
            public string LogFolder => Root;
            public void LaunchUrl(string url) { }
            public string HostOS => "Linux";
            public string HostOSVersion => "test";
            public Proxy Proxy => null;
            public string GetVendorName() => "test";
            public string GetModelNumber() => "test";
        }
    }
}
