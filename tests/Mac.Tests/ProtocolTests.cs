using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using AppKit;
using Autofac;
using CoreGraphics;
using DCVcocoabindings;
using Foundation;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.macOS;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.UseCases.WarpDriveAuthenticationUseCase;
using WorkSpacesClient.macOS.WindowManager;
using Xunit;

// Each test launches the app, and the app's static helpers belong to one launch at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mac.Tests
{
    /// <summary>
    /// A WSP and a DCV workspace on the service stand-in (users carol and dave), reached as a user does:
    /// launch, register, sign in on the web page; the session window shows the protocol's frame, a key
    /// changes it, disconnecting lands on the session-ended page.
    /// </summary>
    public class ProtocolTests
    {
        static ProtocolTests()
        {
            var app = ServiceStandIn.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", Path.Combine(AppContext.BaseDirectory, "service-data.json") });
            app.StartAsync().GetAwaiter().GetResult();
            Environment.SetEnvironmentVariable(Regions.LocalServiceUrlSetting, app.Urls.First() + "/");
        }

        [Fact]
        public void WspWorkspaceStreamsTakesAKeyAndEndsOnTheSessionEndedPage()
        {
            var (router, windows) = SignIn("carol");
            var window = windows.SessionWindows.Single();
            var frame = Frame(() => window.ContentView.Layer?.Contents as CGImage);
            Assert.Contains(frame, b => b != 0);

            windows.KeyboardHandler.KeyDown(4);
            windows.KeyboardHandler.KeyUp(4);
            Pump(() => !Frame(() => window.ContentView.Layer.Contents as CGImage).SequenceEqual(frame));
            Assert.NotEqual(frame, Frame(() => window.ContentView.Layer.Contents as CGImage));

            EndsOnSessionEndedPage(router, windows);
        }

        [Fact]
        public void DcvWorkspaceShowsItsDisplayTakesAKeyAndEndsOnTheSessionEndedPage()
        {
            var (router, windows) = SignIn("dave");
            var display = Assert.IsType<DcvCocoaDisplayView>(windows.SessionWindows.Single().ContentView.Subviews.Single());
            var frame = Frame(() => display.Layer?.Contents as CGImage);
            Assert.Contains(frame, b => b != 0);

            display.KeyDown(4);
            display.KeyUp(4);
            Assert.NotEqual(frame, Frame(() => display.Layer.Contents as CGImage));

            EndsOnSessionEndedPage(router, windows);
        }

        /// <summary>The host's part of a launch (as examples/MacStart), then registration and the sign-in page's form.</summary>
        private static (RouterService, MacOsWindowManager) SignIn(string user)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "mac-tests-" + Guid.NewGuid()));
            var appDelegate = new WorkspacesAppDelegate();
            NSApplication.SharedApplication.Delegate = appDelegate;
            appDelegate.WillFinishLaunching(new NSNotification("NSApplicationWillFinishLaunchingNotification"));
            appDelegate.DidFinishLaunching(new NSNotification("NSApplicationDidFinishLaunchingNotification"));
            var container = MainClass.Bootstrap.GetContainer();
            var router = container.Resolve<RouterService>();
            Pump(() => (router.CurrentViewController as RegistrationViewController)?.CachedRegistrationCodes != null);
            var registration = (RegistrationViewController)router.CurrentViewController;
            registration.RegistrationCodeField.StringValue = "WSlocal+ABC123";
            registration.RegisterButton.PerformClick(null);

            Pump(() => (router.CurrentViewController as WarpDriveAuthenticationViewController)?.WebView.Page.Url?.Contains("/signin") == true);
            var webView = ((WarpDriveAuthenticationViewController)router.CurrentViewController).WebView;
            webView.Page.Type("wdc_username", user);
            webView.Page.Type("wdc_password", user + "-pass");
            using var http = new HttpClient();
            var answer = http.PostAsync(new Uri(new Uri(webView.Page.Url), "signin"), new FormUrlEncodedContent(webView.Page.FormFields("wdc_form"))).Result;
            var location = JsonDocument.Parse(answer.Content.ReadAsStringAsync().Result).RootElement.GetProperty("location").GetString();
            webView.LoadRequest(new NSUrlRequest(new NSUrl(location)));

            var windows = (MacOsWindowManager)container.Resolve<IWindowManager>();
            Pump(() => windows.SessionWindows.Count == 1 && windows.SessionWindows[0].TransitionViewText != null && !windows.SessionWindows[0].TransitionViewVisible);
            return (router, windows);
        }

        private static void EndsOnSessionEndedPage(RouterService router, MacOsWindowManager windows)
        {
            windows.DisconnectWorkspace();
            Pump(() => router.CurrentViewController is SessionEndedViewController);
            Assert.IsType<SessionEndedViewController>(router.CurrentViewController);
            Assert.Empty(windows.SessionWindows);
        }

        private static byte[] Frame(Func<CGImage> image)
        {
            Pump(() => image() != null);
            return image().DataProvider.CopyData().ToArray();
        }

        private static void Pump(Func<bool> done)
        {
            for (var end = DateTime.UtcNow.AddSeconds(30); !done() && DateTime.UtcNow < end;)
            {
                NSRunLoop.Main.RunUntil(NSDate.FromTimeIntervalSinceNow(0.1));
            }
        }
    }
}
