/*
 * Drives SSOAuthenticationIpcHandler's callback path: a server started for one random state, and
 * TrySend delivering a workspaces: URI to it. The first test expects the presenter to receive the
 * state, the decoded auth code and the provider. The second test expects TrySend to return false
 * when no server waits for the given state, or when the URI carries no state.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthentication;
using Xunit;

namespace WindowsClient.Tests
{
    /// <summary>
    /// The SSO sign-in ends on a workspaces: callback URI started as a second client process; it
    /// reaches the presenter of the client that waits for that sign-in's state.
    /// </summary>
    public class SSOReplyTests
    {
        private class Presenter : ISSOAuthenticationPresenterInput
        {
            /// <summary>
            /// SetResult can complete this only once; a second delivery would throw
            /// InvalidOperationException inside CompleteUseCaseAsync.
            /// </summary>
            public readonly TaskCompletionSource<(string, string, string)> Reply = new();

            public Task CompleteUseCaseAsync(string authState, string authCode, string authProvider)
            {
                Reply.SetResult((authState, authCode, authProvider));
                return Task.CompletedTask;
            }

            public Task BeginUseCase() => Task.CompletedTask;
            public void Retry() { }
            public void SelectRegistrationCode() { }
            public Task WebPageNavigating(Uri uri) => Task.CompletedTask;
            public void NavigateToPageLoadedTimeOutErrorPage() { }
            public void NavigateToGenericErrorUserCase() { }
            public void NavigateForBrowserFailure() { }
            public void CleanUp() { }
            public void PauseAuthPageRefresh() { }
            public void StartAuthPageRefresh() { }
        }

        [Fact]
        public async Task CallbackUriReachesTheWaitingSignIn()
        {
            // A new 32-hex-digit state for each run, so this server matches only this test's URI.
            var state = Guid.NewGuid().ToString("N");
            var presenter = new Presenter();
            var handler = new SSOAuthenticationIpcHandler(presenter, null);
            handler.StartServer(state);
            try
            {
                var sent = false;
                // Up to 20 back-to-back tries, stopping at the first that is taken.
                for (var attempt = 0; attempt < 20 && !sent; attempt++)
                {
                    // The code is sent as abc%2B1 and expected as abc+1, so the reply must arrive
                    // URL-decoded.
                    sent = SSOAuthenticationIpcHandler.TrySend($"workspaces://?AuthFlow=oauth&AuthProvider=SAML_IAM&SsoAuthCode=abc%2B1&SsoState={state}");
                }
                Assert.True(sent);
                // WaitAsync throws TimeoutException if no reply arrives within 10 seconds.
                Assert.Equal((state, "abc+1", "SAML_IAM"), await presenter.Reply.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            }
            finally
            {
                // Runs even when an assertion fails, so no server is left listening for this
                // state.
                handler.StopServer();
            }
        }

        [Fact]
        public void ReplyWithoutAWaitingSignInIsNotTaken()
        {
            // The first URI names a state no server waits for; the second names none at all.
            Assert.False(SSOAuthenticationIpcHandler.TrySend($"workspaces://?SsoAuthCode=abc&SsoState={Guid.NewGuid():N}"));
            Assert.False(SSOAuthenticationIpcHandler.TrySend("workspaces://?SsoAuthCode=abc"));
        }
    }
}
