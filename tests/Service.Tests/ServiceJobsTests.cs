using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;
using Autofac;
using Gtk;
using WorkspaceState = WorkSpacesClient.Common.Constants.WorkspaceState;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.Utils;
using WorkSpacesClient.Gtk;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// The Linux client's jobs before a session, each run through the program's own container (built
    /// as Program builds it) against the service stand-in, which the one client setting
    /// (WSC_SERVICE_URL) points the WSlocal region at.
    /// </summary>
    public class ServiceJobsTests
    {
        [Fact]
        public async Task RegistersACodeAndGivesEachBadCodeItsError()
        {
            var registrations = NewClient().Resolve<IRegistrationsInteractor>();

            await registrations.ValidateRegistrationData(await registrations.GetRegistrationData("WSlocal+ABC123"));

            Assert.Contains(await registrations.GetRegistrationList(), r => r.RegistrationCode == "WSlocal+ABC123" && r.OrgName == "example-org");
            Assert.Equal(ErrorCode.RegCodeFormatInvalid, (await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => registrations.GetRegistrationData("WSlocal-ABC123"))).ErrorCode);
            foreach (var (code, error) in new[] { ("WSlocal+ZZZ999", ErrorCode.AuthInfoRegCodeInvalid), ("WSlocal+DENY01", ErrorCode.AuthInfoPlatformDenied) })
            {
                var data = await registrations.GetRegistrationData(code);
                Assert.Equal(error, (await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => registrations.ValidateRegistrationData(data))).ErrorCode);
            }
        }

        [Fact]
        public async Task SignsInThroughTheWebPageAndRefusesAUsedCode()
        {
            var client = NewClient();
            var method = await BeginPreSession(client);

            Assert.Equal("Incorrect username or password.", (await PostSignInForm(method.Url, "alice", "wrong"))["message"]?.ToString());
            var completion = new Uri((await PostSignInForm(method.Url, "alice", "alice-pass"))["location"].ToString());
            Assert.True(client.Resolve<WarpDriveAuthenticationPresenter>().HasPageCompletedAuthentication(completion));

            var warpDrive = client.Resolve<IWarpDriveAuthenticationInteractor>();
            warpDrive.Initialise(method);
            var authCode = HttpUtility.ParseQueryString(completion.Query)["auth_code"];
            Assert.NotNull((await warpDrive.AuthenticateWith(authCode, "alice", "alice-pass".ToSecureString())).SuccessDetails);
            Assert.Equal(ErrorCode.AuthUserAuthFailure, (await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => warpDrive.AuthenticateWith(authCode, "alice", "alice-pass".ToSecureString()))).ErrorCode);
        }

        [Fact]
        public async Task StartsAStoppedWorkspaceOnConnectAndProvisionsTheSession()
        {
            var client = await SignedIn("alice", "alice-pass");
            var resources = client.Resolve<IResourceManager>();
            var workspace = await resources.GetResourceAsync(default);
            Assert.Equal(WorkspaceState.WORKSPACE_STATE_RESUMING, workspace.WorkspaceState);

            var session = client.Resolve<ISessionManager>().CurrentSession;
            var allocated = await client.Resolve<IAllocateResourceInteractor>().AllocateResource(session, workspace.ResourceId, workspace.Protocol, workspace.ResourceType);

            Assert.Equal(WorkspaceState.WORKSPACE_STATE_HEALTHY, (await resources.GetResourceAsync(default)).WorkspaceState);
            var target = Assert.IsType<PcoipAllocatedResource>(allocated.ResponseDto).Targets.Single();
            var provisioned = await client.Resolve<ISessionProvisionGateway>().ProvisionSession(
                session.SessionId, target.SessionId, "UTC", target.Sni, target.IpAddress, "IPv4", target.Port, null, default);
            Assert.Equal(ProvisionSessionResultId.SESSION_PROVISION_SUCCESSFUL, provisioned.ResultId);
        }

        [Fact]
        public async Task SelfServiceActionsChangeTheWorkspace()
        {
            var client = await SignedIn("bob", "bob-pass");
            var resources = client.Resolve<IResourceManager>();
            await resources.UpdateResourceAsync();
            var actions = client.Resolve<PerformResourceActionInteractor>();

            await actions.SwitchRunningMode(RunningMode.AUTO_STOP);
            await actions.UpgradeComputeType("POWER-4 vCPU, 16 GiB memory");
            await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => actions.IncreaseUserVolume("200"));
            await actions.Reboot();

            var workspace = await resources.GetResourceAsync(default);
            Assert.Equal(("AUTO_STOP", "POWER-4 vCPU, 16 GiB memory", "100"), (workspace.ResourceDetails.RunningMode, workspace.ResourceDetails.ComputeType, workspace.ResourceDetails.UserVolumeSizeInGiB));
            Assert.Equal(WorkspaceState.WORKSPACE_STATE_REBOOTING, workspace.WorkspaceState);
        }

        private static async Task<IContainer> SignedIn(string user, string password)
        {
            var client = NewClient();
            var method = await BeginPreSession(client);
            var completion = new Uri((await PostSignInForm(method.Url, user, password))["location"].ToString());
            var warpDrive = client.Resolve<IWarpDriveAuthenticationInteractor>();
            warpDrive.Initialise(method);
            await warpDrive.AuthenticateWith(HttpUtility.ParseQueryString(completion.Query)["auth_code"], user, password.ToSecureString());
            return client;
        }

        private static async Task<WarpDriveAuthenticationMethod> BeginPreSession(IContainer client)
        {
            var registrations = client.Resolve<IRegistrationsInteractor>();
            await registrations.ValidateRegistrationData(await registrations.GetRegistrationData("WSlocal+ABC123"));
            var authInfo = await client.Resolve<IBeginPreSessionInteractor>().StartPreSession();
            return authInfo.NextAuthenticationMethods.OfType<WarpDriveAuthenticationMethod>().Single();
        }

        /// <summary>
        /// What the sign-in page's form sends when the user presses Sign In.
        /// </summary>
        private static async Task<JsonNode> PostSignInForm(string pageUrl, string user, string password)
        {
            var session = HttpUtility.ParseQueryString(new Uri(pageUrl).Query)["session"];
            using var http = new HttpClient();
            var response = await http.PostAsync(new Uri(new Uri(pageUrl), "signin"), new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["session"] = session, ["username"] = user, ["password"] = password
            }));
            return JsonNode.Parse(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// A fresh client: its own settings folder, and the program's container.
        /// </summary>
        private static IContainer NewClient()
        {
            StandIn.Start();
            var home = Path.Combine(Path.GetTempPath(), "service-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, ".local", "share"));
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            return new GtkBootstrap(new WindowWithoutDisplay()).GetContainer();
        }

        private class WindowWithoutDisplay : IGtkMainWindow
        {
            public MenuBar[] Menus => Array.Empty<MenuBar>();
            public void SetContent(Widget userControl) { }
            public void HideWindow() { }
            public void ShowWindow() { }
            public void RegisterWindow(GtkMenu gtkMenu) => gtkMenu.RegisterWindow(this);
        }
    }

    /// <summary>
    /// The service stand-in, started once for these tests on a free loopback port with its shipped
    /// data (starts and reboots take a second), and the client setting that points at it; the
    /// client reads the setting when it first looks its regions up.
    /// </summary>
    internal static class StandIn
    {
        private static readonly Lazy<string> Url = new(() =>
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "service-data.json")));
            data["TransitionSeconds"] = 1;
            data["RetryTimeSeconds"] = 1;
            var file = Path.Combine(Path.GetTempPath(), $"service-data-{Guid.NewGuid():N}.json");
            File.WriteAllText(file, data.ToJsonString());
            var app = ServiceStandIn.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", file });
            app.StartAsync().GetAwaiter().GetResult();
            var url = app.Urls.First() + "/";
            Environment.SetEnvironmentVariable(Regions.LocalServiceUrlSetting, url);
            return url;
        });

        public static void Start() => _ = Url.Value;
    }
}
