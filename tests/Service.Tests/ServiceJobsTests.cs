/*
 * Runs the Linux client's registration, web sign-in and disk-size presenter against the local
 * service, starting each test from a new client with its own settings folder. Sign-in posts the
 * page's form and then uses the auth code carried in the completion address. The disk test signs
 * in and reads the workspace first, so the presenter has one to act on, and it records what the
 * presenter shows in a small fake dialog.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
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

            // After validation, the registration list holds the code with its organisation's name.
            await registrations.ValidateRegistrationData(await registrations.GetRegistrationData("WSlocal+ABC123"));

            Assert.Contains(await registrations.GetRegistrationList(), r => r.RegistrationCode == "WSlocal+ABC123" && r.OrgName == "example-org");
            foreach (var (code, error) in new[] { ("WSlocal+ZZZ999", ErrorCode.AuthInfoRegCodeInvalid), ("WSlocal+DENY01", ErrorCode.AuthInfoPlatformDenied) })
            {
                // Looking up a bad code does not throw; its error surfaces only when the data is
                // validated.
                var data = await registrations.GetRegistrationData(code);
                // ThrowsAnyAsync also accepts subclasses of WorkspacesClientException; only the
                // ErrorCode is compared.
                Assert.Equal(error, (await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => registrations.ValidateRegistrationData(data))).ErrorCode);
            }
        }

        [Fact]
        public async Task SignsInThroughTheWebPageAndRefusesAUsedCode()
        {
            var client = ServiceClient.NewClient();
            var method = await ServiceClient.BeginPreSession(client);

            // Only the completion address the page sends the browser to ends the sign-in.
            var signInPage = client.Resolve<WarpDriveAuthenticationPresenter>();
            // The form post answers with JSON whose location field is the completion address,
            // which carries the auth code.
            var completion = new Uri((await ServiceClient.PostSignInForm(method.Url, "alice", "alice-pass"))["location"].ToString());
            Assert.True(signInPage.HasPageCompletedAuthentication(completion));

            var warpDrive = client.Resolve<IWarpDriveAuthenticationInteractor>();
            warpDrive.Initialise(method);
            var authCode = HttpUtility.ParseQueryString(completion.Query)["auth_code"];
            Assert.NotNull((await warpDrive.AuthenticateWith(authCode, "alice", "alice-pass".ToSecureString())).SuccessDetails);
            // Using the same auth code a second time fails with AuthUserAuthFailure, so a code
            // signs in only once.
            Assert.Equal(ErrorCode.AuthUserAuthFailure, (await Assert.ThrowsAnyAsync<WorkspacesClientException>(() => warpDrive.AuthenticateWith(authCode, "alice", "alice-pass".ToSecureString()))).ErrorCode);
        }

        /// <summary>
        /// The disk-size presenter's other branches, on bob's workspace whose disks are offered no larger size: the
        /// dialog shows its maximum state, and an increase the service refuses shows the client's own error.
        /// </summary>
        [Fact]
        public async Task IncreaseDiskSizeAtTheMaximumShowsItAndARefusalShowsTheClientsError()
        {
            var client = await ServiceClient.SignedIn("bob", "bob-pass");
            // The presenter acts on the current workspace, so that workspace is read from the
            // service before the dialog begins.
            await client.Resolve<IResourceManager>().UpdateResourceAsync();
            var volume = client.Resolve<IncreaseVolumeSizePresenter>();
            var dialog = new VolumeDialog();
            // From here on, the presenter sends its output calls to this dialog.
            volume.SetInput(dialog);

            await volume.BeginUseCase();
            Assert.True(dialog.AtMaximum);
            // Increasing at the maximum still asks the service; the refusal arrives as the
            // localized error without retry, and the dialog stays open.
            await volume.IncreaseVolumeSize();
            Assert.Equal(LocalizedStrings.SELF_SERVICE_INCREASE_VOLUME_SIZE_ERROR, dialog.Error);
            Assert.False(dialog.Closed);
        }

        /// <summary>
        /// Records only the maximum state, a closing and the no-retry error; it ignores the other
        /// outputs.
        /// </summary>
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
