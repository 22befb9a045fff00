using System;
using System.IO;
using System.Linq;
using System.Threading;
using AppKit;
using Autofac;
using Foundation;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.macOS;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases;
using WorkSpacesClient.macOS.UseCases.WarpDriveAuthenticationUseCase;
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
        /// What macOS does when the app starts, for a new user (own settings folder); then the user
        /// registers a code. One launch a process: the app's static helpers belong to one launch.
        /// </summary>
        [Fact]
        public void LaunchOpensTheRegistrationPageAndACodeOpensItsSignInPage()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "mac-tests-" + Guid.NewGuid()));
            var appDelegate = new WorkspacesAppDelegate();
            NSApplication.SharedApplication.Delegate = appDelegate;
            appDelegate.WillFinishLaunching(new NSNotification("NSApplicationWillFinishLaunchingNotification"));
            appDelegate.DidFinishLaunching(new NSNotification("NSApplicationDidFinishLaunchingNotification"));
            var router = MainClass.Bootstrap.GetContainer().Resolve<RouterService>();

            var registration = Assert.IsType<RegistrationViewController>(router.CurrentViewController);
            Assert.True(router.MainWindow.IsVisible);
            Assert.Contains(NSApplication.SharedApplication.Menu.Items, item => item.Submenu?.Items.Length > 0);
            WaitFor(() => registration.CachedRegistrationCodes != null);

            registration.RegistrationCodeField.StringValue = "WSlocal+ABC123";
            registration.RegisterButton.PerformClick(null);

            WaitFor(() => (router.CurrentViewController as WarpDriveAuthenticationViewController)?.WebView.Url != null);
            var signIn = Assert.IsType<WarpDriveAuthenticationViewController>(router.CurrentViewController);
            Assert.Contains("/signin?session=", signIn.WebView.Url.AbsoluteString);
            Assert.Equal(NSApplicationTerminateReply.Now, appDelegate.ApplicationShouldTerminate(NSApplication.SharedApplication));
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
        }
    }
}
