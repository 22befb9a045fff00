using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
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
    /// The WSP (Highlander) session on macOS: it connects the WSP library with the session's
    /// resource, registers the library's callbacks, draws the screens it sends into the session
    /// windows, plays its sound and sends the keys as scan codes. The session logic is in HighlanderProtocolAdapterBase.
    /// </summary>
    public class MacHighlanderProtocolAdapter : HighlanderProtocolAdapterBase, IProtocolAdapter
    {
        private const int ExtendedKeyFlag = 0xE000;

        private readonly IMacOsWindowManager _macWindowManager;
        private bool _isShuttingDown;

        // Held for as long as the library may call them.
        private readonly CsCallback_ConnectionCallback _connectionCallback;
        private readonly CsCallback_DisconnectionCallback _disconnectionCallback;
        private readonly CsCallback_NetworkStateCallback _networkStateCallback;
        private readonly CsCallback_HostStateCallback _hostStateCallback;
        private readonly CsCallback_NotificationCallback _notificationCallback;
        private readonly CsCallback_ScreenDeltaCallback _screenDeltaCallback;
        private readonly CsCallback_ScreenLayoutChangedCallback _screenLayoutChangedCallback;
        private readonly CsCallback_MouseIconChangedCallback _mouseIconChangedCallback;
        private readonly CsCallback_AudioDataCallback _audioDataCallback;
        private readonly IOutputAudioEngine _outputAudioEngine;

        public MacHighlanderProtocolAdapter(IMacOsWindowManager windowManager, ISessionManager sessionManager, IDevice device,
            IHighlanderWrapper highlanderWrapper, IHighlanderMessageParser<HighlanderMessageBase> highlanderMessageParser,
            IOutputAudioEngine outputAudioEngine)
            : base(windowManager, sessionManager, device, highlanderWrapper, highlanderMessageParser)
        {
            _macWindowManager = windowManager;
            _outputAudioEngine = outputAudioEngine;
            _higlanderPluginLoaderBase = new HighlanderPluginLoader(windowManager);
            _connectionCallback = ConnectionCallback;
            _disconnectionCallback = DisconnectionCallback;
            _networkStateCallback = NetworkStateCallback;
            _hostStateCallback = HostStateCallback;
            _notificationCallback = NotificationCallBack;
            _screenDeltaCallback = ScreenDeltaCallback;
            _screenLayoutChangedCallback = ScreenLayoutChanged;
            _mouseIconChangedCallback = MouseIconChanged;
            _audioDataCallback = (data, size) => _outputAudioEngine.AddFrames(data, size);
        }

        public IAVPlugin AVPlugin => null;
        public string Name => Protocols.Highlander.ToString();
        public int MaxNumberOfScreens => 4;
        public string ConnectionType => "";
        public bool ShuttingDown { set => _isShuttingDown = value; }

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        public event EventHandler<int> RTTUpdated;

        public override void InitializeConnectionUsingWsBrokerResource()
        {
            var authBlob = _wsbrokerResource.AuthBlob == null ? null : Marshal.PtrToStringUni(Marshal.SecureStringToGlobalAllocUnicode(_wsbrokerResource.AuthBlob));
            Connect(new CGCLConnectionParams
            {
                websocket_addr = _wsbrokerResource.CgsAddress,
                session_id = _wsbrokerResource.HighlanderSessionId,
                turn_addr = _wsbrokerResource.StunAddress,
                turn_user = _wsbrokerResource.StunUser,
                turn_creds = _wsbrokerResource.StunCreds,
                cgs_id = _wsbrokerResource.CgsId,
                host_addr = _wsbrokerResource.CghAddress,
                host_domain = _wsbrokerResource.Domain,
                host_username = _wsbrokerResource.Username,
                auth_blob = authBlob
            });
        }

        public override void InitializeConnection()
        {
            Connect(new CGCLConnectionParams
            {
                websocket_addr = _highlanderResource.CgsAddress,
                session_id = _highlanderResource.HighlanderSessionId,
                turn_addr = _highlanderResource.StunAddress,
                turn_user = _highlanderResource.StunUsername,
                turn_creds = _highlanderResource.StunCredentials,
                cgs_id = _highlanderResource.CgsId,
                host_addr = _highlanderResource.CghAddress,
                host_domain = _highlanderResource.Domain,
                host_username = _highlanderResource.Username,
                host_password = _highlanderResource.Password,
                config_file = _highlanderResource.ConfigFile
            });
        }

        /// <summary>A session with no resource: the library reads its connection from its own configuration.</summary>
        public override void InitializeTripleConnectionViaConfig()
        {
            Connect(new CGCLConnectionParams());
        }

        private void Connect(CGCLConnectionParams connectionParams)
        {
            SetLogLocation();
            HighlanderWrapper.register_connection_callback(_connectionCallback);
            HighlanderWrapper.register_disconnection_callback(_disconnectionCallback);
            HighlanderWrapper.register_network_state_callback(_networkStateCallback);
            HighlanderWrapper.register_hoststate_callback(_hostStateCallback);
            HighlanderWrapper.register_notification_callback(_notificationCallback);
            HighlanderWrapper.register_screen_delta_callback(_screenDeltaCallback);
            HighlanderWrapper.register_screen_layout_changed_callback(_screenLayoutChangedCallback);
            HighlanderWrapper.register_mouse_cursor_callback(_mouseIconChangedCallback);
            HighlanderWrapper.register_audio_data_callback(_audioDataCallback);

            var topology = _macWindowManager.GetFirstWindowTopology();
            if (topology != null)
            {
                connectionParams.width = topology.ScreenArea.Width;
                connectionParams.height = topology.ScreenArea.Height;
            }
            var result = HighlanderWrapper.cgcl_connect(connectionParams);
            Log.Info(Log.LogMarker.WSPLogs, $"WSP connect returned {result}");
        }

        /// <summary>The library laid the screens out anew: each window gets its area and buffer size.</summary>
        private void ScreenLayoutChanged(IntPtr screenLayout, IntPtr customBuffers) =>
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
        protected override void CaculateMousePos(int x, int y, Rectangle agentPerceivedRect, out int mousex, out int mousey)
        {
            mousex = agentPerceivedRect.X + x;
            mousey = agentPerceivedRect.Y + agentPerceivedRect.Height - y;
        }

        public void ScanCodeDown(uint scancode, bool isExtended) => SendKey(scancode, isExtended, true);

        public void ScanCodeUp(uint scancode, bool isExtended) => SendKey(scancode, isExtended, false);

        private void SendKey(uint scancode, bool isExtended, bool pressed)
        {
            if (_isShuttingDown) return;
            var key = (int)scancode | (isExtended ? ExtendedKeyFlag : 0);
            _keyboardEventDispatcher.Dispatch(() => _highlanderWrapper.send_key(key, pressed ? 1 : 0));
        }

        public override void VirtualKeyCodeDown(int keycode)
        {
            Log.Info(Log.LogMarker.WSPLogs, "A keycode Down was sent to WSP, which is not supported");
        }

        public override void VirtualKeyCodeUp(int keycode)
        {
            Log.Info(Log.LogMarker.WSPLogs, "A keycode Up was sent to WSP, which is not supported");
        }
    }
}
