using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using AppKit;
using Autofac;
using CoreGraphics;
using Foundation;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.macOS;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases;
using WorkSpacesClient.macOS.UseCases.WarpDriveAuthenticationUseCase;
using Xunit;

namespace Mac.Tests
{
    /// <summary>
    /// The host's and the user's part of a launch, as the tests play it on one service stand-in: what macOS
    /// does when the app starts, running the main run loop, the registration code and the sign-in page's form.
    /// </summary>
    internal static class MacLaunch
    {
        static MacLaunch()
        {
            // The run's own user certificate stores (.NET keeps them under HOME, fixed at their first use).
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Path.GetTempPath(), "mac-tests-home-" + Guid.NewGuid()));
            // The service stand-in on a free loopback port; the WSlocal region points at it.
            var app = ServiceStandIn.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", Path.Combine(AppContext.BaseDirectory, "service-data.json") });
            app.StartAsync().GetAwaiter().GetResult();
            Environment.SetEnvironmentVariable(Regions.LocalServiceUrlSetting, app.Urls.First() + "/");
        }

        /// <summary>What macOS does when the app starts, for a new user (own settings folder).</summary>
        public static IContainer Start()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "mac-tests-" + Guid.NewGuid()));
            // The thread that launches is the main thread: a test may run on another thread than the last launch did.
            NSRunLoop.Main.RunUntil(NSDate.FromTimeIntervalSinceNow(0));
            var appDelegate = new WorkspacesAppDelegate();
            NSApplication.SharedApplication.Delegate = appDelegate;
            appDelegate.WillFinishLaunching(new NSNotification("NSApplicationWillFinishLaunchingNotification"));
            appDelegate.DidFinishLaunching(new NSNotification("NSApplicationDidFinishLaunchingNotification"));
            return MainClass.Bootstrap.GetContainer();
        }

        /// <summary>The user registers the code (WSlocal+ABC123 unless given) once the registration page has its list.</summary>
        public static void Register(RouterService router, string code = "WSlocal+ABC123")
        {
            RunUntil(() => (router.CurrentViewController as RegistrationViewController)?.CachedRegistrationCodes != null);
            var registration = (RegistrationViewController)router.CurrentViewController;
            registration.RegistrationCodeField.StringValue = code;
            registration.RegisterButton.PerformClick(null);
        }

        /// <summary>
        /// The sign-in page shows once it has loaded; the user types and presses Sign In, whose script posts
        /// the form and goes to the address the answer names.
        /// </summary>
        public static void SignIn(RouterService router, string user)
        {
            RunUntil(() => router.CurrentViewController is WarpDriveAuthenticationViewController { WebView.Hidden: false });
            var web = ((WarpDriveAuthenticationViewController)router.CurrentViewController).WebView;
            web.Page.Type("wdc_username", user);
            web.Page.Type("wdc_password", user + "-pass");
            using var http = new HttpClient();
            var answer = http.PostAsync(new Uri(new Uri(web.Page.Url), "signin"), new FormUrlEncodedContent(web.Page.FormFields("wdc_form"))).Result;
            var location = JsonDocument.Parse(answer.Content.ReadAsStringAsync().Result).RootElement.GetProperty("location").GetString();
            web.LoadRequest(new NSUrlRequest(new NSUrl(location)));
        }

        /// <summary>The pixels of the image once there is one.</summary>
        public static byte[] Frame(Func<CGImage> image)
        {
            RunUntil(() => image() != null);
            return image().DataProvider.CopyData().ToArray();
        }

        /// <summary>Runs the main run loop (the host's part) until the condition holds, 30 seconds at most.</summary>
        public static void RunUntil(Func<bool> condition)
        {
            for (var end = DateTime.UtcNow.AddSeconds(30); !condition() && DateTime.UtcNow < end;)
            {
                NSRunLoop.Main.RunUntil(NSDate.FromTimeIntervalSinceNow(0.05));
            }
            Assert.True(condition());
        }
    }
}
