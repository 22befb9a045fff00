using System.Linq;
using System.Net.Http;
using AppKit;
using Autofac;
using CoreGraphics;
using Foundation;
using WebStandIn;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.macOS.UseCases.ErrorUseCase;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.WindowManager;
using Xunit;

namespace Mac.Tests
{
    public class SsoTests
    {
        /// <summary>
        /// A code the service signs in through single sign-on: the SSO page's launch button opens the
        /// sign-in address in the browser; there the user's form is refused with a wrong password and taken
        /// with the right one, and the browser hands the link it is sent to over to macOS, which gives it to
        /// the running app; the user is signed in and the workspace streams. The host's part is the run
        /// loop and the link's event, the browser's the page.
        /// </summary>
        [Fact]
        public void AnSsoCodeSignsInThroughTheBrowserAndStreams()
        {
            var container = MacLaunch.Start();
            var router = container.Resolve<RouterService>();
            var windows = (MacOsWindowManager)container.Resolve<IMacOsWindowManager>();
            var page = WebPage.Load(OpenSsoPage(router));
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            HttpResponseMessage Post(string password)
            {
                page.Type("sso_username", "bob");
                page.Type("sso_password", password);
                return browser.PostAsync(page.Url, new FormUrlEncodedContent(page.FormFields("sso_form"))).Result;
            }
            var refused = Post("wrong-pass");
            Assert.Null(refused.Headers.Location);
            Assert.Contains("Incorrect username or password.", refused.Content.ReadAsStringAsync().Result);
            NSAppleEventManager.SharedAppleEventManager.OpenUrl(Post("bob-pass").Headers.Location.OriginalString);

            Assert.Contains(MacLaunch.Frame(() => windows.SessionWindows.FirstOrDefault()?.ContentView.Layer?.Contents as CGImage), b => b != 0);
            windows.DisconnectWorkspace();
            MacLaunch.RunUntil(() => router.CurrentViewController is SessionEndedViewController);
        }

        /// <summary>
        /// A link whose code the service refuses ends on the error page, which offers the way back to
        /// sign-in beside changing the registration code.
        /// </summary>
        [Fact]
        public void ARefusedSsoSignInOffersBackToSignIn()
        {
            var router = MacLaunch.Start().Resolve<RouterService>();
            var state = OpenSsoPage(router).Split("state=")[1];
            NSAppleEventManager.SharedAppleEventManager.OpenUrl("workspaces://?AuthFlow=oauth&AuthProvider=sso&SsoAuthCode=unknown&SsoState=" + state);

            MacLaunch.RunUntil(() => router.CurrentViewController is ErrorViewController);
            var error = (ErrorViewController)router.CurrentViewController;
            Assert.False(error.LoginLinkButton.Hidden);
            Assert.False(error.ChangeRegistrationLinkButton.Hidden);
        }

        /// <summary>The user registers the SSO code and presses the SSO page's launch button: the address opened.</summary>
        private static string OpenSsoPage(RouterService router)
        {
            MacLaunch.Register(router, "WSlocal+SSO123");
            MacLaunch.RunUntil(() => router.CurrentViewController is SSOAuthenticationViewController);
            var launch = ((SSOAuthenticationViewController)router.CurrentViewController).View.Subviews.OfType<NSButton>()
                .Single(button => button.Title == LocalizedStrings.SSO_CONTINUE_SIGN_IN_BUTTON);
            MacLaunch.RunUntil(() => launch.Enabled);
            launch.PerformClick(null);
            return NSWorkspace.SharedWorkspace.OpenedUrls.Last().AbsoluteString;
        }
    }
}
