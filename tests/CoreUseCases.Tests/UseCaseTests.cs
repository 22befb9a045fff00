/*
 * Interaction tests for use-case interactors and presenters. Each test builds the real class with
 * Fake doubles for its dependencies, drives it, then checks its results, its exceptions and the
 * calls recorded on the fakes. The constructor installs the static localization and metrics
 * managers these classes reach through static members. The settings test writes real files into a
 * temporary folder and removes them afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Services.Storage;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.ProxyUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using Xunit;
using CustomOverride = WorkSpacesClient.Common.Constants.Constants.CustomOverride;

namespace CoreUseCases.Tests
{
    public class UseCaseTests
    {
        public UseCaseTests()
        {
            // GetString is answered with its first argument, so any localized text equals its
            // resource key.
            LocalizedStrings.LocalizationManager = Fake<ILocalizationManager>.Create().Answer(nameof(ILocalizationManager.GetString), a => a[0]).Object;
            // Building a RegistrationData records its region for metrics, which needs a metrics manager.
            typeof(Metric).GetProperty("MetricsManager", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Fake<IMetricsManager>.Create().Object);
        }

        /// <summary>
        /// Settings saved by one run are what the next run reads back from disk, including the proxy
        /// type kept as two flags and the TCP-only choice kept as a transport type; a fresh profile
        /// starts with an empty window position.
        /// </summary>
        [Fact]
        public async Task UserSettingsSurviveSaveAndReload()
        {
            // A fresh GUID-named temp folder per run means no earlier run's files are read. It
            // ends with a directory separator.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            // The proxy sees the property read as its getter method, so the answer is registered
            // under "get_AppDataFolder".
            var device = Fake<IDevice>.Create().Answer("get_AppDataFolder", _ => folder).Object;
            // Each Start call builds a new interactor with new gateways over the same folder. A
            // later instance can therefore only know what an earlier one wrote to disk, not what
            // it held in memory.
            SettingPersistenceInteractor Start() => new SettingPersistenceInteractor(
                new SettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>("RegistrationList", new FileStorageProvider<List<RegistrationCodePersistenceEntity>>(new FileWorker(), device)),
                new SettingPersistenceGateway<UserSettingsPersistenceEntity>("UserSettings", new FileStorageProvider<UserSettingsPersistenceEntity>(new FileWorker(), device)),
                Fake<IRegistrationEvent>.Create().Object,
                Fake<IExternalSettingsInteractor>.Create().Object);

            try
            {
                // Read from an empty folder, so these are the defaults for a new profile.
                var settings = Start().GetUserSettings();
                Assert.Equal(ProxyType.SystemProxy, settings.ProxyType);
                // A fresh profile has an empty window position, which the window manager reads on connect.
                Assert.Equal(0, settings.Position.Width);
                settings.ProxyType = ProxyType.CustomProxy;
                settings.ProxyAddress = "10.1.2.3";
                settings.ProxyPort = "3128";
                settings.UseTCPOnlyForWSP = true;
                settings.Locale = "de-DE";
                // The save goes through a second instance and must report true before the reload
                // is tried.
                Assert.True(await Start().SaveUserSettingsAsync(settings));

                // A third instance reads the settings back from the files written above.
                var reloaded = Start();
                var proxy = reloaded.GetProxySettings();
                Assert.Equal(ProxyType.CustomProxy, proxy.ProxyType);
                Assert.Equal("10.1.2.3", proxy.ProxyAddress);
                Assert.Equal("3128", proxy.ProxyPort);
                Assert.True(proxy.UseTCPOnlyForWSP);
                Assert.Equal("de-DE", reloaded.GetUserSettings().Locale);
            }
            finally
            {
                // The folder is deleted recursively in finally, so files are removed even when an
                // assertion fails.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A gateway that reports the desktop unreachable gives way to the next one; a desktop
        /// reported inoperable ends the attempt with its own error; no gateway at all is refused.
        /// </summary>
        [Fact]
        public async Task SessionProvisionTriesTheNextGatewayOnlyWhenUnreachable()
        {
            // Takes the first known region. Its name followed by "+ABC123" forms the registration
            // code.
            var region = Regions.All.Values.First();
            var session = new Session(new RegistrationData(region.Name + "+ABC123", region, RegistrationType.RegistrationCode), "session-1", "org");
            // "blob" is the last constructor argument. The check after the first provision expects
            // it to reach the gateway as argument 7.
            session.Authenticated(new SuccessfulAuthentication("token", "0", "user", null, null, null, null, null, "blob"), session.SessionContext);
            // Targets are listed in the order the interactor is expected to try them.
            var targets = new[]
            {
                new PcoipTarget("10.0.0.1", null, "gw1", "sni1", "4172", "target-1"),
                new PcoipTarget("10.0.0.2", null, "gw2", "sni2", "4172", "target-2")
            };
            // Maps a target IP to a failure result code. An IP with no entry is provisioned
            // successfully.
            var resultCodes = new Dictionary<string, string>();
            var tried = new List<string>();
            // The fake reads argument 4 as the target IP and records it in tried. It answers with
            // a failure carrying the mapped code, or with a success that echoes the IP and other
            // arguments back, so the response shows which target was used.
            var gateway = Fake<ISessionProvisionGateway>.Create().Answer(nameof(ISessionProvisionGateway.ProvisionSession), a =>
            {
                var ip = (string)a[4];
                tried.Add(ip);
                return Task.FromResult(resultCodes.TryGetValue(ip, out var code)
                    ? new BrokerProvisionSessionResponse("SESSION_PROVISION_UNSUCCESSFUL", code, null, null, null, null, null, null, null, null)
                    : new BrokerProvisionSessionResponse("SESSION_PROVISION_SUCCESSFUL", null, "ok", ip, (string)a[5], "host", (string)a[3], "4172", (string)a[1], "tag"));
            });
            // Settings answer an empty DTO and the time zone service answers "UTC", which is
            // enough for the interactor to build its requests.
            var interactor = new SessionProvisionInteractor(
                Fake<ISessionManager>.Create().Object,
                Fake<ISettingsInteractor>.Create().Answer(nameof(ISettingsInteractor.GetUserSettings), _ => new UserSettingsPersistenceDto()).Object,
                gateway.Object,
                Fake<ITimeZoneService>.Create().Answer(nameof(ITimeZoneService.GetWindowsEquivalentTimeZoneId), _ => "UTC").Object);

            // Only the first target is unreachable, so the interactor must move on and succeed
            // with the second.
            resultCodes["10.0.0.1"] = ProvisionSessionResultCode.WORKSPACE_UNREACHABLE;
            var response = await interactor.ProvisionSession(session, targets, CancellationToken.None);
            Assert.Equal("10.0.0.2", response.Ip);
            Assert.Equal(new[] { "10.0.0.1", "10.0.0.2" }, tried);
            // The last recorded call is the one for the second target.
            Assert.Equal("blob", gateway.Calls.Last().Args[7]);

            tried.Clear();
            resultCodes["10.0.0.1"] = ProvisionSessionResultCode.WORKSPACE_INOPERABLE;
            var inoperable = await Assert.ThrowsAsync<WorkspacesClientException>(() => interactor.ProvisionSession(session, targets, CancellationToken.None));
            Assert.Equal(ErrorCode.PcoipSessionProvisionWorkspaceInoperable, inoperable.ErrorCode);
            Assert.Equal(new[] { "10.0.0.1" }, tried);

            // An empty target array is refused with its own error code before any gateway call.
            var noTargets = await Assert.ThrowsAsync<WorkspacesClientException>(() => interactor.ProvisionSession(session, new PcoipTarget[0], CancellationToken.None));
            Assert.Equal(ErrorCode.PcoipSessionProvisionNoTargets, noTargets.ErrorCode);
        }

        /// <summary>
        /// A new registration code is saved, under the organization the service names, only once the
        /// service offers a way to sign in with it.
        /// </summary>
        [Fact]
        public async Task RegistrationIsSavedOnlyWhenTheServiceOffersSignIn()
        {
            var region = Regions.All.Values.First();
            var data = new RegistrationData(region.Name + "+ABC123", region, RegistrationType.RegistrationCode);
            // The fake's lambda captures this variable, so reassigning it later changes what
            // GetAuthInfo returns without rebuilding the fakes.
            IEnumerable<BaseAuthenticationMethod> methods = new List<BaseAuthenticationMethod>();
            var cache = Fake<IRegistrationCacheInteractor>.Create();
            var interactor = new RegistrationsInteractor(
                cache.Object,
                Fake<IRegistrationBuilderInteractor>.Create().Object,
                Fake<IGetAuthInfoInteractor>.Create().Answer(nameof(IGetAuthInfoInteractor.GetAuthInfo),
                    _ => Task.FromResult(new GetAuthInfoResultDto { OrgName = "example-org", NextAuthenticationMethods = methods })).Object,
                Fake<ISettingsInteractor>.Create().Object);

            // With no sign-in methods the code is refused with NoAuthMethodsFound, and the cache
            // must record no save.
            var refused = await Assert.ThrowsAsync<WorkspacesClientException>(() => interactor.ValidateRegistrationData(data));
            Assert.Equal(ErrorCode.NoAuthMethodsFound, refused.ErrorCode);
            Assert.DoesNotContain(cache.Calls, c => c.Name == nameof(IRegistrationCacheInteractor.SaveRegistrationCode));

            // One WarpDrive method is enough for the same data to pass validation.
            methods = new List<BaseAuthenticationMethod> { new WarpDriveAuthenticationMethod() };
            await interactor.ValidateRegistrationData(data);
            // Assert.Single proves that exactly one save happened across both attempts.
            var saved = Assert.Single(cache.Calls, c => c.Name == nameof(IRegistrationCacheInteractor.SaveRegistrationCode));
            // The saved arguments are, in order, the full code, the organization name from
            // GetAuthInfo and the region.
            Assert.Equal(new object[] { data.FullRegistrationCode, "example-org", region }, saved.Args);
        }

        /// <summary>
        /// When the organization's custom update feed exists, the update worker is given the very
        /// feed URL that was found to exist.
        /// </summary>
        [Fact]
        public async Task TheUpdaterReadsTheCustomFeedThatWasFound()
        {
            // Set by the network fake to the URL it was asked to check.
            string checkedUrl = null;
            // Every URL is reported as an existing override, so the custom-feed branch is taken.
            var network = Fake<IDesktopUpdateNetworkWorker>.Create().Answer(nameof(IDesktopUpdateNetworkWorker.CheckIfUpdateURLExists), a =>
            {
                checkedUrl = (string)a[0];
                return Task.FromResult(CustomOverride.OverideStatus.OverrideExists);
            });
            var worker = Fake<IDesktopUpdateWorker>.Create();
            // Base and custom update URLs plus the platform getter are the only device members
            // answered. All other members get defaults.
            var device = Fake<IDevice>.Create()
                .Answer(nameof(IDevice.GetUpdateUrl), _ => "https://updates.example.com/")
                .Answer(nameof(IDevice.GetCustomUpdateUrl), _ => "https://updates.example.com/custom")
                .Answer("get_Platform", _ => "Windows").Object;
            // The stored settings carry the current registration whose organization name should
            // appear in the feed URL.
            var settings = Fake<ISettingPersistenceGateway<UserSettingsPersistenceEntity>>.Create().Answer(nameof(ISettingPersistenceGateway<UserSettingsPersistenceEntity>.GetSettings), _ => new UserSettingsPersistenceEntity
            {
                CurrentRegistration = new RegistrationCodePersistenceEntity { RegistrationCode = "WSpdx+ABC123", RegionKey = "WSpdx", OrgName = "example-org" }
            });
            // The real DesktopUpdateGateway sits between the interactor and the fake workers.
            var gateway = new DesktopUpdateGateway(worker.Object, network.Object, Fake<IDesktopUpdateInfoWorker>.Create().Object, device, Fake<IExternalSettingsInteractor>.Create().Object);

            await new SilentUpdateInteractor(gateway, settings.Object, device, Fake<IThinClient>.Create().Object).CheckForUpdates();

            // The URL that was checked contains the organization name as a path segment.
            Assert.Contains("/example-org/", checkedUrl);
            // Exactly one RefreshFeedURL call is recorded, and its first argument is that same
            // checked URL.
            Assert.Equal(checkedUrl, Assert.Single(worker.Calls, c => c.Name == nameof(IDesktopUpdateWorker.RefreshFeedURL)).Args[0]);
        }

        /// <summary>
        /// A custom proxy with a bad port is shown as invalid and not saved; a valid one is saved and
        /// closes the dialog.
        /// </summary>
        [Fact]
        public void ProxyIsSavedOnlyWhenValid()
        {
            // GetUserSettings hands out this same object, so the checks after the valid save read
            // what the presenter changed on it.
            var stored = new UserSettingsPersistenceDto { ProxyType = ProxyType.NoProxy };
            var settings = Fake<ISettingsInteractor>.Create()
                .Answer(nameof(ISettingsInteractor.GetUserSettings), _ => stored)
                .Answer(nameof(ISettingsInteractor.SaveSettings), _ => Task.FromResult(true));
            var ui = Fake<IProxyPresenterOutput>.Create();
            var presenter = new ProxyPresenter(settings.Object, Fake<IExternalSettingsInteractor>.Create().Object);
            // The fake output is attached before SetData, so validation results and window calls
            // are recorded.
            presenter.SetInput(ui.Object);

            // 70000 is above 65535, the largest TCP port number. The address is valid, so only the
            // port should be flagged.
            presenter.SetData(new ProxySettings { ProxyType = ProxyType.CustomProxy, ProxyAddress = "proxy.example.com", ProxyPort = "70000" });
            // Single also proves that validation was reported exactly once for this input.
            var invalid = (ValidationResult)ui.Calls.Single(c => c.Name == nameof(IProxyPresenterOutput.ShowValidationErrors)).Args[0];
            Assert.Equal(new[] { Fields.ProxyPort }, invalid.MemberNames);
            // An invalid entry must not reach SaveSettings.
            Assert.DoesNotContain(settings.Calls, c => c.Name == nameof(ISettingsInteractor.SaveSettings));

            presenter.SetData(new ProxySettings { ProxyType = ProxyType.CustomProxy, ProxyAddress = "proxy.example.com", ProxyPort = "8080" });
            // Assert.Same checks for the ValidationResult.Success instance itself, not just an
            // equal value.
            Assert.Same(ValidationResult.Success, ui.Calls.Last(c => c.Name == nameof(IProxyPresenterOutput.ShowValidationErrors)).Args[0]);
            Assert.Equal(ProxyType.CustomProxy, stored.ProxyType);
            Assert.Equal("8080", stored.ProxyPort);
            // CloseWindow is recorded only after the valid entry.
            Assert.Contains(ui.Calls, c => c.Name == nameof(IProxyPresenterOutput.CloseWindow));
        }

        /// <summary>
        /// The session-ended page tells why the session ended and offers reconnect only while the
        /// saved login is still valid.
        /// </summary>
        [Fact]
        public async Task SessionEndedOffersReconnectOnlyForAValidLogin()
        {
            // The fake's answer reads this variable each time it is called, so flipping it later
            // switches the outcome between runs.
            var tokenExpired = true;
            var interactor = Fake<ISessionEndedInteractor>.Create()
                .Answer(nameof(ISessionEndedInteractor.GetIsAuthTokenExpired), _ => tokenExpired)
                .Answer(nameof(ISessionEndedInteractor.GetCurrentUsername), _ => "user");
            var ui = Fake<ISessionEndedPresenterOutput>.Create();
            var presenter = new SessionEndedPresenter(interactor.Object, Fake<ISessionEndedRouter>.Create().Object);
            presenter.SetInput(ui.Object);
            // The reason is set before BeginUseCase, which turns it into the message shown.
            presenter.SetDisconnectReason(DisconnectReason.HeartbeatFailure);

            await presenter.BeginUseCase();
            // The DTO is taken from the most recent SetData call.
            var expired = (SessionEndedDto)ui.Calls.Last(c => c.Name == nameof(ISessionEndedPresenterOutput.SetData)).Args[0];
            Assert.True(expired.ShouldHideReconnectButton);
            Assert.Equal(nameof(LocalizedStrings.DISCONNECT_HEARTBEAT_FAILURE), expired.LocalizedMessage);
            Assert.Equal("user", expired.UserName);

            // With a valid token, a second run of the same presenter must show the reconnect
            // button again.
            tokenExpired = false;
            await presenter.BeginUseCase();
            Assert.False(((SessionEndedDto)ui.Calls.Last(c => c.Name == nameof(ISessionEndedPresenterOutput.SetData)).Args[0]).ShouldHideReconnectButton);
        }
    }
}
