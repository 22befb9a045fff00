using System;
using System.Collections.Generic;
using System.Drawing;
using HighlanderCursorCallbackMapper = WorkSpacesClient.Binding.macOS.Highlander.HighlanderCursorCallbackMapper;
using HighlanderMappers = WorkSpacesClient.Binding.macOS.Highlander.HighlanderMappers;
using HighlanderTopologyMapper = WorkSpacesClient.Binding.macOS.Highlander.HighlanderTopologyMapper;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.Common.InSession.Highlander;
using WorkSpacesClient.Common.InSession.Highlander.Message;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.InSession.Keyboard;
using WorkSpacesClient.macOS.InSession.Mouse;
using WorkSpacesClient.macOS.InSession.Plugins;

namespace WorkSpacesClient.macOS.InSession.ProtocolAdapter
{
    /// <summary>
    /// The WSP (Highlander) session on macOS: it draws the screens the WSP library sends into the
    /// session windows, shows its cursor and sends no keys once shutting down. The connection, callbacks
    /// and scan codes are in 009's HighlanderWrapperProtocolAdapterBase, the session logic in
    /// HighlanderProtocolAdapterBase.
    /// </summary>
    public class MacHighlanderProtocolAdapter : HighlanderWrapperProtocolAdapterBase, IProtocolAdapter
    {
        private readonly IMacOsWindowManager _macWindowManager;
        private bool _isShuttingDown;

        // Held for as long as the library may call it.
        private readonly CsCallback_MouseIconChangedCallback _mouseIconChangedCallback;

        public MacHighlanderProtocolAdapter(IMacOsWindowManager windowManager, ISessionManager sessionManager, IDevice device,
            IHighlanderWrapper highlanderWrapper, IHighlanderMessageParser<HighlanderMessageBase> highlanderMessageParser,
            IOutputAudioEngine outputAudioEngine)
            : base(windowManager, sessionManager, device, highlanderWrapper, highlanderMessageParser, outputAudioEngine)
        {
            _macWindowManager = windowManager;
            _highlanderPluginLoaderBase = new HighlanderPluginLoader(windowManager);
            _mouseIconChangedCallback = MouseIconChanged;
        }

        public string Name => Protocols.Highlander.ToString();
        public bool ShuttingDown { set => _isShuttingDown = value; }

        protected override void RegisterPlatformCallbacks()
        {
            HighlanderWrapper.register_mouse_cursor_callback(_mouseIconChangedCallback);
        }

        /// <summary>The library laid the screens out anew: each window gets its area and buffer size.</summary>
        protected override void ScreenLayoutChanged(IntPtr screenLayout, IntPtr customBuffers) =>
            ApplyScreenLayout(HighlanderTopologyMapper.MapCgclScreenLayoutToTopologies(screenLayout));

        private void MouseIconChanged(byte format, uint cursorId, IntPtr data, uint hotSpotX, uint hotSpotY, uint width, uint height, uint dataSize)
        {
            var shape = HighlanderCursorCallbackMapper.MapPointerToShapeDataHighlander(format, data, hotSpotX, hotSpotY, width, height, dataSize);
            _macWindowManager.ExecuteOnMainThread(() =>
            {
                if (shape == null || !shape.IsValid())
                {
                    _macWindowManager.SetDefaultCursor();
                }
                else if (shape.AndDepth == 1)
                {
                    CursorManager.CreateMaskedCursor(shape, _macWindowManager);
                }
                else
                {
                    CursorManager.CreateImageCursor(shape, _macWindowManager);
                }
            });
        }

        protected override Rectangle GetFinalRect(IntPtr dirtyRectanglesPtr, int numberOfRectangles) =>
            HighlanderMappers.GetCompleteDirtyRectangle(HighlanderMappers.DirtyRectanglesFromHighlander(dirtyRectanglesPtr, numberOfRectangles));

        /// <summary>The library's frame buffer becomes the window's image; the changed area is redrawn.</summary>
        protected override void UpdateDisplayInDirtyRect(int index, IntPtr data, Rectangle? dirtyRect)
        {
            _macWindowManager.ExecuteOnMainThread(() =>
            {
                _macWindowManager.SetImageBuffer(index, data);
                _macWindowManager.RefreshScreen(index, dirtyRect);
            });
        }

        /// <summary>A changed lock key is pressed and released once on the workspace.</summary>
        protected override void SyncLockKey(LockKey lockKey, bool stateChanged)
        {
            if (!stateChanged || lockKey != LockKey.CapsLock)
            {
                return;
            }
            const ushort capsLock = 0x39;
            ScanCodeDown(MacOSKeyboardMap.Get(capsLock), MacOSKeyboardMap.IsExtended(capsLock));
            ScanCodeUp(MacOSKeyboardMap.Get(capsLock), MacOSKeyboardMap.IsExtended(capsLock));
        }

        /// <summary>Mac window points count from the bottom; the workspace's from the top.</summary>
        protected override void CalculateMousePos(int x, int y, Rectangle agentPerceivedRect, out int mousex, out int mousey)
        {
            mousex = agentPerceivedRect.X + x;
            mousey = agentPerceivedRect.Y + agentPerceivedRect.Height - y;
        }

        protected override void SendKey(uint scancode, bool isExtended, bool pressed)
        {
            if (_isShuttingDown) return;
            base.SendKey(scancode, isExtended, pressed);
        }
    }
}
