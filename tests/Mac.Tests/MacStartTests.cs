using System;
using System.Linq;
using AppKit;
using Autofac;
using CoreGraphics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.UseCases;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.WindowManager;
using Xunit;

namespace Mac.Tests
{
    public class MacStartTests
    {
        /// <summary>
        /// What macOS does when the app starts, for a new user (own settings folder), and what the
        /// user does: registers a code, signs in on the sign-in page, streams the available workspace,
        /// types a key, disconnects and quits. The host's part is only that: run the main run loop, type,
        /// press. One launch a process: the app's static helpers belong to one launch.
        /// </summary>
        [Fact]
        public void ACodeAndASignInStreamTheWorkspaceUntilItsSessionEnds()
        {
            var container = MacLaunch.Start();
            var router = container.Resolve<RouterService>();
            var windows = (MacOsWindowManager)container.Resolve<IMacOsWindowManager>();

            Assert.IsType<RegistrationViewController>(router.CurrentViewController);
            Assert.True(router.MainWindow.IsVisible);
            Assert.Contains(NSApplication.SharedApplication.Menu.Items, item => item.Submenu?.Items.Length > 0);
            MacLaunch.Register(router);
            MacLaunch.SignIn(router, "bob");

            // The session window shows the library's frame, the screen's size at its scale; a key
            // typed into it reaches the library, which draws it.
            var frame = MacLaunch.Frame(() => windows.SessionWindows.FirstOrDefault()?.ContentView.Layer?.Contents as CGImage);
            var layer = windows.SessionWindows[0].ContentView.Layer;
            Assert.Equal((1920, 1080), ((int)((CGImage)layer.Contents).Width, (int)((CGImage)layer.Contents).Height));
            Assert.Equal(1, (double)layer.ContentsScale);
            Assert.Contains(frame, b => b != 0);
            Assert.True(windows.KeyboardHandler.KeyDown(0x00));
            windows.KeyboardHandler.KeyUp(0x00);
            MacLaunch.RunUntil(() => !MacLaunch.Frame(() => (CGImage)layer.Contents).SequenceEqual(frame));

            MenuEntry(LocalizedStrings.DISCONNECT_WORKSPACE).PerformActivate();
            MacLaunch.RunUntil(() => router.CurrentViewController is SessionEndedViewController);
            var ended = (SessionEndedViewController)router.CurrentViewController;
            MacLaunch.RunUntil(() => ended.UsernameLabel.StringValue != "");
            Assert.Equal(LocalizedStrings.DISCONNECTED, ended.TitleLabel.StringValue);
            Assert.Equal("bob", ended.UsernameLabel.StringValue);
            Assert.Equal("WSlocal+ABC123", ended.RegistrationCodeLabel.StringValue);
            Assert.Equal(LocalizedStrings.BACK_TO_LOGIN_PAGE, ended.LoginLinkButton.Title);
            Assert.Empty(windows.SessionWindows);

            // Quit waits for the protocol library to exit, then the app ends.
            MenuEntry(LocalizedStrings.QUIT_WORKSPACE).PerformActivate();
            MacLaunch.RunUntil(() => NSApplication.SharedApplication.Terminated);
        }

        private static NSMenuItem MenuEntry(string title) =>
            NSApplication.SharedApplication.Menu.Items.SelectMany(menu => menu.Submenu?.Items ?? Array.Empty<NSMenuItem>()).Single(item => item.Title == title);
    }
}
