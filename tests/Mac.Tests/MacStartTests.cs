using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using AppKit;
using Autofac;
using CoreGraphics;
using Foundation;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.macOS;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.UseCases;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.UseCases.WarpDriveAuthenticationUseCase;
using WorkSpacesClient.macOS.WindowManager;
using Xunit;

namespace Mac.Tests
{
    public class MacStartTests
    {
        static MacStartTests()
        {
            // The service stand-in on a free loopback port; the WSlocal region points at it.
            var app = ServiceStandIn.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", Path.Combine(AppContext.BaseDirectory, "service-data.json") });
            app.StartAsync().GetAwaiter().GetResult();
            Environment.SetEnvironmentVariable(Regions.LocalServiceUrlSetting, app.Urls.First() + "/");
        }

        /// <summary>
        /// What macOS does when the app starts, for a new user (own settings folder), and what the
        /// user does: registers a code, signs in on the sign-in page, streams the available workspace,
        /// types a key, disconnects and quits. The host's part is only that: run the main run loop, type,
        /// press. One launch a process: the app's static helpers belong to one launch.
        /// </summary>
        [Fact]
        public void ACodeAndASignInStreamTheWorkspaceUntilItsSessionEnds()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "mac-tests-" + Guid.NewGuid()));
            var appDelegate = new WorkspacesAppDelegate();
            NSApplication.SharedApplication.Delegate = appDelegate;
            appDelegate.WillFinishLaunching(new NSNotification("NSApplicationWillFinishLaunchingNotification"));
            appDelegate.DidFinishLaunching(new NSNotification("NSApplicationDidFinishLaunchingNotification"));
            var router = MainClass.Bootstrap.GetContainer().Resolve<RouterService>();
            var windows = (MacOsWindowManager)MainClass.Bootstrap.GetContainer().Resolve<IMacOsWindowManager>();

            var registration = Assert.IsType<RegistrationViewController>(router.CurrentViewController);
            Assert.True(router.MainWindow.IsVisible);
            Assert.Contains(NSApplication.SharedApplication.Menu.Items, item => item.Submenu?.Items.Length > 0);
            RunUntil(() => registration.CachedRegistrationCodes != null);
            registration.RegistrationCodeField.StringValue = "WSlocal+ABC123";
            registration.RegisterButton.PerformClick(null);

            // The sign-in page shows once the page has loaded; the user types and presses Sign In, whose
            // script posts the form and goes to the address the answer names.
            RunUntil(() => router.CurrentViewController is WarpDriveAuthenticationViewController { WebView.Hidden: false });
            var web = ((WarpDriveAuthenticationViewController)router.CurrentViewController).WebView;
            web.Page.Type("wdc_username", "bob");
            web.Page.Type("wdc_password", "bob-pass");
            using (var http = new HttpClient())
            {
                var answer = http.PostAsync(new Uri(new Uri(web.Page.Url), "signin"), new FormUrlEncodedContent(web.Page.FormFields("wdc_form"))).Result;
                web.LoadRequest(new NSUrlRequest(new NSUrl(JsonNode.Parse(answer.Content.ReadAsStringAsync().Result)["location"].ToString())));
            }

            // The session window shows the library's frame, the screen's size at its scale; a key
            // typed into it reaches the library, which draws it.
            RunUntil(() => windows.SessionWindows.FirstOrDefault()?.ContentView.Layer?.Contents is CGImage);
            var layer = windows.SessionWindows[0].ContentView.Layer;
            var frame = Pixels(layer);
            Assert.Equal((1920, 1080), ((int)((CGImage)layer.Contents).Width, (int)((CGImage)layer.Contents).Height));
            Assert.Equal(1, (double)layer.ContentsScale);
            Assert.Contains(frame, b => b != 0);
            Assert.True(windows.KeyboardHandler.KeyDown(0x00));
            windows.KeyboardHandler.KeyUp(0x00);
            RunUntil(() => !Pixels(layer).SequenceEqual(frame));

            MenuEntry(LocalizedStrings.DISCONNECT_WORKSPACE).PerformActivate();
            RunUntil(() => router.CurrentViewController is SessionEndedViewController);
            var ended = (SessionEndedViewController)router.CurrentViewController;
            RunUntil(() => ended.UsernameLabel.StringValue != "");
            Assert.Equal(LocalizedStrings.DISCONNECTED, ended.TitleLabel.StringValue);
            Assert.Equal("bob", ended.UsernameLabel.StringValue);
            Assert.Equal("WSlocal+ABC123", ended.RegistrationCodeLabel.StringValue);
            Assert.Equal(LocalizedStrings.BACK_TO_LOGIN_PAGE, ended.LinkButton.Title);
            Assert.Empty(windows.SessionWindows);

            // Quit waits for the protocol library to exit, then the app ends.
            MenuEntry(LocalizedStrings.QUIT_WORKSPACE).PerformActivate();
            RunUntil(() => NSApplication.SharedApplication.Terminated);
        }

        private static byte[] Pixels(CoreAnimation.CALayer layer) => ((CGImage)layer.Contents).DataProvider.CopyData().ToArray();

        private static NSMenuItem MenuEntry(string title) =>
            NSApplication.SharedApplication.Menu.Items.SelectMany(menu => menu.Submenu?.Items ?? Array.Empty<NSMenuItem>()).Single(item => item.Title == title);

        /// <summary>Runs the main run loop (the host's part) until the condition holds, a minute at most.</summary>
        private static void RunUntil(Func<bool> condition)
        {
            for (var end = DateTime.UtcNow.AddMinutes(1); !condition() && DateTime.UtcNow < end;)
            {
                NSRunLoop.Main.RunUntil(NSDate.FromTimeIntervalSinceNow(0.05));
            }
            Assert.True(condition());
        }
    }
}
