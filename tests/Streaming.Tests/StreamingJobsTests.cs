using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Gtk;
using Gtk.Tests;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Gtk.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Gtk.WindowManager;
using Service.Tests;
using Xunit;

namespace Streaming.Tests
{
    /// <summary>
    /// The Linux client's session and its disk-size dialog, run through the program's own container (built as Program
    /// builds it) against the service stand-in (in-process) and the native PCoIP stand-in (libPcoipCoreWrapper.so beside
    /// the tests), on a GTK main loop of its own (an Xvfb display is started when there is none).
    /// </summary>
    public class StreamingJobsTests
    {
        [Fact]
        public async Task ConnectShowsTheFrameTakesInputAndDisconnectLandsOnTheSessionEndedPage()
        {
            var window = new WindowWithoutDisplay();
            var client = await SignedInClient(window, "bob", "bob-pass");
            var windowManager = client.Resolve<IGtkWindowManager>();

            // Connecting to the available workspace, as the sign-in's completion does.
            await OnGtk(() => client.Resolve<IGtkRouter>().NavigateToPrepareWorkspaceUseCase());
            await Until(() => windowManager.GetInsessionWindowCount() == 1 && Pixel(windowManager, 0, 0) == 0xFFFFFF);

            // A key press reaches the library, which marks it in the frame.
            await OnGtk(() => client.Resolve<ProtocolManager>().KeyboardAdapter.ScanCodeDown(0x1E, false));
            await Until(() => Pixel(windowManager, 25, 25) == 0xFFFF00);

            await OnGtk(() => windowManager.DisconnectWorkspace());
            await Until(() => window.Content is SessionEndedView && windowManager.GetInsessionWindowCount() == 0);
        }

        /// <summary>
        /// Connecting to alice's stopped workspace, as the sign-in's completion does: the service starts it, and
        /// the client, told to retry, streams it once it is up.
        /// </summary>
        [Fact]
        public async Task ConnectStartsAStoppedWorkspaceThenStreamsIt()
        {
            var client = await SignedInClient(new WindowWithoutDisplay(), "alice", "alice-pass");
            var windowManager = client.Resolve<IGtkWindowManager>();

            await OnGtk(() => client.Resolve<IGtkRouter>().NavigateToPrepareWorkspaceUseCase());
            await Until(() => windowManager.GetInsessionWindowCount() == 1 && Pixel(windowManager, 0, 0) == 0xFFFFFF);
            await OnGtk(() => windowManager.DisconnectWorkspace());
            await Until(() => windowManager.GetInsessionWindowCount() == 0);
        }

        /// <summary>
        /// Workspace > Increase Disk Size for alice: the program's menu router opens the dialog through its dialog
        /// service; it shows her disks' sizes and the larger size the service offers (root 60 -> 120, user 40), and
        /// its Increase button has the service grow the disk.
        /// </summary>
        [Fact]
        public async Task IncreaseDiskSizeShowsTheOfferedSizeAndGrowsTheDisk()
        {
            var client = await SignedInClient(new WindowWithoutDisplay(), "alice", "alice-pass");
            var resources = client.Resolve<IResourceManager>();
            await resources.UpdateResourceAsync();

            await OnGtk(() => client.Resolve<IMenuRouter>().NavigateToIncreaseVolumeSizeUseCase());
            var dialog = await OnGtk(() => Window.ListToplevels().OfType<BaseDialog<IncreaseVolumeSizePresenter>>().Single());
            var view = await OnGtk(() => Widgets(dialog).OfType<IncreaseVolumeSizeView>().Single());
            await Until(() => view.IncreaseVolumeSizeLabel != "");
            var (root, user, increase) = await OnGtk(() => (view.RootSizeLabel, view.UserSizeLabel, view.IncreaseVolumeSizeLabel));
            Assert.Contains("60", root);
            Assert.Contains("40", user);
            Assert.Matches(@"\bC\b.*\b60\b.*\b120\b", increase);

            await OnGtk(() => Widgets(dialog).OfType<Button>().Single(b => b.Label == LocalizedStrings.INCREASE_BUTTON).Click());
            for (var waited = 0; (await resources.GetResourceAsync(default)).ResourceDetails.RootVolumeSizeInGiB != "120"; waited += 100)
            {
                Assert.True(waited < 30000, "timed out");
                await Task.Delay(100);
            }
        }

        private static IEnumerable<Widget> Widgets(Widget widget) =>
            new[] { widget }.Concat((widget as Container)?.Children.SelectMany(Widgets) ?? Enumerable.Empty<Widget>());

        /// <summary>
        /// The frame's pixel (RGB24) in the first streaming window's buffer, 0 while there is none.
        /// </summary>
        private static uint Pixel(IGtkWindowManager windowManager, int x, int y)
        {
            var buffer = windowManager.GetImageBuffer(0);
            var width = windowManager.GetAgentPerceivedWindowDimension(0).Width;
            return buffer == IntPtr.Zero || width == 0 ? 0 : (uint)Marshal.ReadInt32(buffer, (y * width + x) * 4) & 0xFFFFFF;
        }

        private static async Task<IContainer> SignedInClient(IGtkMainWindow window, string user, string password)
        {
            await Gtk.Value;
            return await ServiceClient.SignedIn(user, password, window);
        }

        private static Task<T> OnGtk<T>(Func<T> action)
        {
            var result = new TaskCompletionSource<T>();
            Application.Invoke((_, _) =>
            {
                try { result.SetResult(action()); }
                catch (Exception e) { result.SetException(e); }
            });
            return result.Task;
        }

        private static Task OnGtk(System.Action action) => OnGtk(() => { action(); return true; });

        private static async Task Until(Func<bool> condition)
        {
            for (var waited = 0; !await OnGtk(condition); waited += 100)
            {
                Assert.True(waited < 30000, "timed out");
                await Task.Delay(100);
            }
        }

        /// <summary>
        /// GTK's main loop on a thread of its own, as Program runs it (on an Xvfb display when there is none).
        /// </summary>
        private static readonly Lazy<Task> Gtk = new(() =>
        {
            var arguments = GtkDisplay.Prepare();
            var started = new TaskCompletionSource();
            new Thread(() =>
            {
                Application.Init("Streaming.Tests", ref arguments);
                started.SetResult();
                Application.Run();
            }) { IsBackground = true }.Start();
            return started.Task;
        });
    }
}
