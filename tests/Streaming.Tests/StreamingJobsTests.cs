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
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Gtk.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Gtk.WindowManager;
using Service.Tests;
using Xunit;

namespace Streaming.Tests
{
    /// <summary>
    /// The Linux client's session and its Workspace menu's self-service dialogs, run through the program's own container
    /// (built as Program builds it) against the service stand-in (in-process) and the native PCoIP stand-in
    /// (libPcoipCoreWrapper.so beside the tests), on a GTK main loop of its own (an Xvfb display is started when there
    /// is none).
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
            var (client, resources) = await SelfServiceClient("alice");
            var view = await OpenDialog<IncreaseVolumeSizeView>(client, menu => menu.NavigateToIncreaseVolumeSizeUseCase());
            await Until(() => view.IncreaseVolumeSizeLabel != "");
            var (root, user, increase) = await OnGtk(() => (view.RootSizeLabel, view.UserSizeLabel, view.IncreaseVolumeSizeLabel));
            Assert.Contains("60", root);
            Assert.Contains("40", user);
            Assert.Matches(@"\bC\b.*\b60\b.*\b120\b", increase);

            await Press(view, LocalizedStrings.INCREASE_BUTTON);
            await UntilWorkspace(resources, w => w.ResourceDetails.RootVolumeSizeInGiB == "120");
        }

        /// <summary>Workspace > Switch Running Mode: choosing the mode not in use (carol's is ALWAYS_ON) and Switch.</summary>
        [Fact]
        public async Task SwitchRunningModeChangesTheWorkspacesMode()
        {
            var (client, resources) = await SelfServiceClient("carol");
            var view = await OpenDialog<ISwitchRunningModePresenterOutput>(client, menu => menu.NavigateToSwitchRunningModeUseCase());
            await ChooseAnotherRow(view);
            await Press(view, LocalizedStrings.SWITCH_BUTTON);
            await UntilWorkspace(resources, w => w.ResourceDetails.RunningMode == "AUTO_STOP");
        }

        /// <summary>Workspace > Change Compute Type: choosing a type not in use (carol's is STANDARD-2 CPU) and Update.</summary>
        [Fact]
        public async Task ChangeComputeTypeChangesTheWorkspacesType()
        {
            var (client, resources) = await SelfServiceClient("carol");
            var view = await OpenDialog<IChangeComputeTypePresenterOutput>(client, menu => menu.ShowChangeComputeTypeDialog());
            await ChooseAnotherRow(view);
            await Press(view, LocalizedStrings.UPDATE_BUTTON);
            await UntilWorkspace(resources, w => w.ResourceDetails.ComputeType != "STANDARD-2 CPU");
        }

        /// <summary>Workspace > Restart: Restart has the service reboot the workspace and shows the status page.</summary>
        [Fact]
        public async Task RestartRebootsTheWorkspaceAndShowsItsStatus()
        {
            var window = new WindowWithoutDisplay();
            var (client, _) = await SelfServiceClient("dave", window);
            var view = await OpenDialog<IRebootPresenterOutput>(client, menu => menu.NavigateToRebootUseCase());
            await Press(view, LocalizedStrings.RESTART_BUTTON);
            await Until(() => window.Content is IDisplayWorkspaceStatusPresenterOutput);
        }

        /// <summary>A signed-in client whose current workspace is read, as the menu's self-service entries need.</summary>
        private static async Task<(IContainer, IResourceManager)> SelfServiceClient(string user, IGtkMainWindow window = null)
        {
            var client = await SignedInClient(window ?? new WindowWithoutDisplay(), user, user + "-pass");
            var resources = client.Resolve<IResourceManager>();
            await resources.UpdateResourceAsync();
            return (client, resources);
        }

        /// <summary>A Workspace menu entry, through the program's menu router, and the view of the dialog it opens.</summary>
        private static async Task<T> OpenDialog<T>(IContainer client, Action<IMenuRouter> entry)
        {
            await OnGtk(() => entry(client.Resolve<IMenuRouter>()));
            return await OnGtk(() => Window.ListToplevels().SelectMany(Widgets).OfType<T>().Single());
        }

        /// <summary>The user clicks the first row of the view's list that is not the one in use.</summary>
        private static async Task ChooseAnotherRow(object view)
        {
            var list = await OnGtk(() => Widgets((Widget)view).OfType<ListBox>().Single());
            await Until(() => list.Children.Length > 1);
            await OnGtk(() => list.SelectRow(Enumerable.Range(0, list.Children.Length).Select(list.GetRowAtIndex).First(row => !row.IsSelected)));
        }

        private static Task Press(object view, string button) =>
            OnGtk(() => Widgets(((Widget)view).Toplevel).OfType<Button>().Single(b => b.Label == button).Click());

        private static Task UntilWorkspace(IResourceManager resources, Func<StreamableResource, bool> condition) =>
            Until(async () => condition(await resources.GetResourceAsync(default)));

        /// <summary>
        /// The widget and all it holds, as GTK holds them: the program's views wrap their native box as a plain
        /// Widget, so the children are asked of GTK itself.
        /// </summary>
        private static IEnumerable<Widget> Widgets(Widget widget) =>
            new[] { widget }.Concat(g_type_check_instance_is_a(widget.Handle, Container.GType.Val)
                ? new GLib.List(gtk_container_get_children(widget.Handle), typeof(Widget)).Cast<Widget>().SelectMany(Widgets)
                : Enumerable.Empty<Widget>());

        [DllImport("libgtk-3.so.0")]
        private static extern IntPtr gtk_container_get_children(IntPtr container);

        [DllImport("libgobject-2.0.so.0")]
        private static extern bool g_type_check_instance_is_a(IntPtr instance, IntPtr type);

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

        private static Task Until(Func<bool> condition) => Until(() => OnGtk(condition));

        private static async Task Until(Func<Task<bool>> condition)
        {
            for (var waited = 0; !await condition(); waited += 100)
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
