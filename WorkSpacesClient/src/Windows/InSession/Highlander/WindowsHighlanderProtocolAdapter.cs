using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using WorkSpacesClient.Binding.Windows.Highlander;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.Common.InSession.Highlander;
using WorkSpacesClient.Common.InSession.Highlander.Message;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Windows.WindowManager;
using Rectangle = System.Drawing.Rectangle;

namespace WorkSpacesClient.Windows.InSession.Highlander
{
    /// <summary>
    /// The WSP (Highlander) session on Windows, over the 009 binding: it copies the frames the library
    /// sends into the session windows' bitmaps and syncs lock keys. Calls into the library go through
    /// WindowsHighlanderWrapper; the connection, callbacks and scan codes are in 009's
    /// HighlanderWrapperProtocolAdapterBase, the session logic in HighlanderProtocolAdapterBase.
    /// </summary>
    public class WindowsHighlanderProtocolAdapter : HighlanderWrapperProtocolAdapterBase, IProtocolAdapter
    {
        private readonly IWpfWindowManager _wpfWindowManager;

        public WindowsHighlanderProtocolAdapter(IWpfWindowManager windowManager, ISessionManager sessionManager, IDevice device,
            IHighlanderWrapper highlanderWrapper, IHighlanderMessageParser<HighlanderMessageBase> highlanderMessageParser,
            IOutputAudioEngine outputAudioEngine)
            : base(windowManager, sessionManager, device, highlanderWrapper, highlanderMessageParser, outputAudioEngine)
        {
            _wpfWindowManager = windowManager;
            _highlanderPluginLoaderBase = new WindowsHighlanderPluginLoader();
        }

        /// <summary>The library laid the screens out anew: each window gets its area and a bitmap of that size.</summary>
        protected override void ScreenLayoutChanged(IntPtr screenLayout, IntPtr customBuffers) =>
            ApplyScreenLayout(HighlanderTopologyMapper.MapCgclScreenLayoutToTopologies(screenLayout));

        protected override Rectangle GetFinalRect(IntPtr dirtyRectanglesPtr, int numberOfRectangles) =>
            HighlanderMappers.DirtyRectanglesFromHighlander(dirtyRectanglesPtr, numberOfRectangles).GetCompleteDirtyRectangle();

        /// <summary>
        /// A session window draws from its own bitmap (SessionWindow.SetImageBuffer takes no foreign
        /// buffer), so the changed area of the library's frame (32-bit BGRX, the agent's width) is copied in.
        /// </summary>
        protected override void UpdateDisplayInDirtyRect(int index, IntPtr data, Rectangle? dirtyRect)
        {
            _wpfWindowManager.ExecuteOnMainThread(() =>
            {
                var area = _wpfWindowManager.GetAgentPerceivedWindowDimension(index);
                if (data == IntPtr.Zero || index >= _wpfWindowManager.GetInsessionWindowCount()
                    || ((_wpfWindowManager.GetContentControlAt(index).Content as Image)?.Source is not WriteableBitmap bitmap))
                {
                    return;
                }
                var rect = dirtyRect ?? new Rectangle(0, 0, area.Width, area.Height);
                rect.Intersect(new Rectangle(0, 0, Math.Min(area.Width, bitmap.PixelWidth), Math.Min(area.Height, bitmap.PixelHeight)));
                if (rect.Width > 0 && rect.Height > 0)
                {
                    bitmap.WritePixels(new Int32Rect(rect.X, rect.Y, rect.Width, rect.Height), data, area.Width * area.Height * 4, area.Width * 4, rect.X, rect.Y);
                }
            });
        }

        /// <summary>A lock key that differs is pressed and released once on the workspace.</summary>
        protected override void SyncLockKey(LockKey lockKey, bool stateChanged)
        {
            uint scanCode = lockKey switch { LockKey.CapsLock => 0x3A, LockKey.NumLock => 0x45, LockKey.ScrollLock => 0x46, _ => 0 };
            if (!stateChanged || scanCode == 0)
            {
                return;
            }
            ScanCodeDown(scanCode, false);
            ScanCodeUp(scanCode, false);
        }

        /// <summary>Window and workspace both count from the top left.</summary>
        protected override void CalculateMousePos(int x, int y, Rectangle agentPerceivedRect, out int mousex, out int mousey)
        {
            mousex = agentPerceivedRect.X + x;
            mousey = agentPerceivedRect.Y + y;
        }
    }

    /// <summary>
    /// The first commit holds no Windows session add-ons (clipboard, printing, audio or video in), so
    /// a policy message loads none: each one offered is logged.
    /// </summary>
    public class WindowsHighlanderPluginLoader : HighlanderPluginLoaderBase
    {
        public override void LoadPluginsWithPolicies(Dictionary<string, int> policies)
        {
            foreach (var policy in policies)
            {
                Log.Info(Log.LogMarker.WSPLogs, $"WSP add-on {policy.Key}={policy.Value}: no Windows add-on in this build");
            }
        }

        protected override void DeregisterPlugin(int channelId)
        {
        }
    }
}
