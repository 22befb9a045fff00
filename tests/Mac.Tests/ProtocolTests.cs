using System.Linq;
using Autofac;
using CoreGraphics;
using DCVcocoabindings;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.WindowManager;
using Xunit;

// Each test launches the app, and the app's static helpers belong to one launch at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mac.Tests
{
    /// <summary>
    /// A WSP and a DCV workspace on the service stand-in (users carol and dave), reached as a user does:
    /// launch, register, sign in on the web page; the session window shows the protocol's frame (a key
    /// changes WSP's), disconnecting lands on the session-ended page.
    /// </summary>
    public class ProtocolTests
    {
        [Fact]
        public void WspWorkspaceStreamsTakesAKeyAndEndsOnTheSessionEndedPage()
        {
            var (router, windows) = SignIn("carol");
            var window = windows.SessionWindows.Single();
            var frame = MacLaunch.Frame(() => window.ContentView.Layer?.Contents as CGImage);
            Assert.Contains(frame, b => b != 0);

            windows.KeyboardHandler.KeyDown(4);
            windows.KeyboardHandler.KeyUp(4);
            MacLaunch.RunUntil(() => !MacLaunch.Frame(() => window.ContentView.Layer.Contents as CGImage).SequenceEqual(frame));
            Assert.NotEqual(frame, MacLaunch.Frame(() => window.ContentView.Layer.Contents as CGImage));

            EndsOnSessionEndedPage(router, windows);
        }

        [Fact]
        public void DcvWorkspaceShowsItsDisplayAndEndsOnTheSessionEndedPage()
        {
            var (router, windows) = SignIn("dave");
            var display = Assert.IsType<DcvCocoaDisplayView>(windows.SessionWindows.Single().ContentView.Subviews.Single());
            var frame = MacLaunch.Frame(() => display.Layer?.Contents as CGImage);
            Assert.Contains(frame, b => b != 0);

            EndsOnSessionEndedPage(router, windows);
        }

        /// <summary>The host's part of a launch (as examples/MacStart), then registration and the sign-in page's form.</summary>
        private static (RouterService, MacOsWindowManager) SignIn(string user)
        {
            var container = MacLaunch.Start();
            var router = container.Resolve<RouterService>();
            MacLaunch.Register(router);
            MacLaunch.SignIn(router, user);

            var windows = (MacOsWindowManager)container.Resolve<IWindowManager>();
            MacLaunch.RunUntil(() => windows.SessionWindows.Count == 1 && windows.SessionWindows[0].TransitionViewText != null && !windows.SessionWindows[0].TransitionViewVisible);
            return (router, windows);
        }

        private static void EndsOnSessionEndedPage(RouterService router, MacOsWindowManager windows)
        {
            windows.DisconnectWorkspace();
            MacLaunch.RunUntil(() => router.CurrentViewController is SessionEndedViewController);
            Assert.IsType<SessionEndedViewController>(router.CurrentViewController);
            Assert.Empty(windows.SessionWindows);
        }
    }
}
