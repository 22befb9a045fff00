using System;
using System.IO;
using System.Linq;
using AppKit;
using Autofac;
using Foundation;
using WorkSpacesClient.macOS;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases;
using Xunit;

namespace Mac.Tests
{
    public class MacStartTests
    {
        [Fact]
        public void LaunchOpensTheRegistrationPageWithTheMenuBar()
        {
            // A fresh user: no saved registration, so the app must ask for one.
            var home = Path.Combine(Path.GetTempPath(), "mac-tests-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);

            var appDelegate = new WorkspacesAppDelegate();
            NSApplication.SharedApplication.Delegate = appDelegate;
            appDelegate.WillFinishLaunching(new NSNotification("NSApplicationWillFinishLaunchingNotification"));
            appDelegate.DidFinishLaunching(new NSNotification("NSApplicationDidFinishLaunchingNotification"));

            var router = MainClass.Bootstrap.GetContainer().Resolve<RouterService>();
            var page = Assert.IsType<RegistrationViewController>(router.CurrentViewController);
            Assert.True(router.MainWindow.IsVisible);
            Assert.NotNull(page.RegisterButton);
            Assert.Contains(NSApplication.SharedApplication.Menu.Items, item => item.Submenu?.Items.Length > 0);
            Assert.Equal(NSApplicationTerminateReply.Now, appDelegate.ApplicationShouldTerminate(NSApplication.SharedApplication));
        }
    }
}
