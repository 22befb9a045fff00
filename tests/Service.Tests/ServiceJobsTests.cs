using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Autofac;
using WorkspaceState = WorkSpacesClient.Common.Constants.WorkspaceState;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.Utils;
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
            var registrations = ServiceClient.NewClient().Resolve<IRegistrationsInteractor>();

            await registrations.ValidateRegistrationData(await registrations.GetRegistrationData("WSlocal+ABC123"));

            Assert.Contains(await registrations.GetRegistrationList(), r => r.RegistrationCode == "WSlocal+ABC123" && r.OrgName == "example-org");
            foreach (var (code, error) in new[] { ("WSlocal+ZZZ999", ErrorCode.AuthInfoRegCodeInvalid), ("WSlocal+DENY01", ErrorCode.AuthInfoPlatformDenied) })
            {
                var data = await registrations.GetRegistrationData(code);
                Assert.Equal(error, (await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => registrations.ValidateRegistrationData(data))).ErrorCode);
            }
        }

        [Fact]
        public async Task SignsInThroughTheWebPageAndRefusesAUsedCode()
        {
            var client = ServiceClient.NewClient();
            var method = await ServiceClient.BeginPreSession(client);

            // The page goes where the answer sends it, else stays; only the completion address ends the sign-in.
            var signInPage = client.Resolve<WarpDriveAuthenticationPresenter>();
            var afterWrongPassword = (await ServiceClient.PostSignInForm(method.Url, "alice", "wrong"))["location"]?.ToString() ?? method.Url;
            Assert.False(signInPage.HasPageCompletedAuthentication(new Uri(afterWrongPassword)));
            var completion = new Uri((await ServiceClient.PostSignInForm(method.Url, "alice", "alice-pass"))["location"].ToString());
            Assert.True(signInPage.HasPageCompletedAuthentication(completion));

            var warpDrive = client.Resolve<IWarpDriveAuthenticationInteractor>();
            warpDrive.Initialise(method);
            var authCode = HttpUtility.ParseQueryString(completion.Query)["auth_code"];
            Assert.NotNull((await warpDrive.AuthenticateWith(authCode, "alice", "alice-pass".ToSecureString())).SuccessDetails);
            Assert.Equal(ErrorCode.AuthUserAuthFailure, (await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => warpDrive.AuthenticateWith(authCode, "alice", "alice-pass".ToSecureString()))).ErrorCode);
        }

        [Fact]
        public async Task StartsAStoppedWorkspaceOnConnectAndProvisionsTheSession()
        {
            var client = await ServiceClient.SignedIn("alice", "alice-pass");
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
            var client = await ServiceClient.SignedIn("bob", "bob-pass");
            var resources = client.Resolve<IResourceManager>();
            await resources.UpdateResourceAsync();
            var actions = client.Resolve<PerformResourceActionInteractor>();

            await actions.SwitchRunningMode(RunningMode.AUTO_STOP);
            await actions.UpgradeComputeType("XLARGE-8 CPU");
            // bob's disks are offered no larger size: the dialog shows its maximum state, and an
            // increase the service refuses shows the client's own error.
            var volume = client.Resolve<IncreaseVolumeSizePresenter>();
            var dialog = new VolumeDialog();
            volume.SetInput(dialog);
            await volume.BeginUseCase();
            Assert.True(dialog.AtMaximum);
            await volume.IncreaseVolumeSize();
            Assert.Equal(LocalizedStrings.SELF_SERVICE_INCREASE_VOLUME_SIZE_ERROR, dialog.Error);
            Assert.False(dialog.Closed);
            await actions.Reboot();

            var workspace = await resources.GetResourceAsync(default);
            Assert.Equal(("AUTO_STOP", "XLARGE-8 CPU"), (workspace.ResourceDetails.RunningMode, workspace.ResourceDetails.ComputeType));
            Assert.Equal(WorkspaceState.WORKSPACE_STATE_REBOOTING, workspace.WorkspaceState);
        }

        private class VolumeDialog : IIncreaseVolumeSizePresenterOutput
        {
            public bool AtMaximum, Closed;
            public string Error;
            public void SetCurrentVolumeSizes(string currentRootVolumeSize, string currentUserVolumeSize) { }
            public void SetNewVolumeSize(string driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib) { }
            public void SetMaximumUserVolumeSizeUi() => AtMaximum = true;
            public void CloseDialog() => Closed = true;
            public void ShowErrorWithRetry(string localizedMessage) { }
            public void ShowErrorWithoutRetry(string localizedMessage) => Error = localizedMessage;
            public void Dispose() { }
        }
    }
}
