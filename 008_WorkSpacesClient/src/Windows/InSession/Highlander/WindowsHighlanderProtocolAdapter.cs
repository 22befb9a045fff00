using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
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
    /// The WSP (Highlander) session on Windows, over the 009 binding: it connects the library with the
    /// session's resource, registers its callbacks, copies the frames it sends into the session
    /// windows' bitmaps, plays its sound through the output audio engine and sends keys as scan codes.
    /// Calls into the library go through WindowsHighlanderWrapper; the session logic is in
    /// HighlanderProtocolAdapterBase.
    /// </summary>
    public class WindowsHighlanderProtocolAdapter : HighlanderProtocolAdapterBase, IProtocolAdapter
    {
        private const int ExtendedKeyFlag = 0xE000;
        private readonly IWpfWindowManager _wpfWindowManager;

        // Held for as long as the library may call them.
        private readonly CsCallback_ConnectionCallback _connectionCallback;
        private readonly CsCallback_DisconnectionCallback _disconnectionCallback;
        private readonly CsCallback_NetworkStateCallback _networkStateCallback;
        private readonly CsCallback_HostStateCallback _hostStateCallback;
        private readonly CsCallback_NotificationCallback _notificationCallback;
        private readonly CsCallback_ScreenDeltaCallback _screenDeltaCallback;
        private readonly CsCallback_ScreenLayoutChangedCallback _screenLayoutChangedCallback;
        private readonly CsCallback_AudioDataCallback _audioDataCallback;

        public WindowsHighlanderProtocolAdapter(IWpfWindowManager windowManager, ISessionManager sessionManager, IDevice device,
            IHighlanderWrapper highlanderWrapper, IHighlanderMessageParser<HighlanderMessageBase> highlanderMessageParser,
            IOutputAudioEngine outputAudioEngine)
            : base(windowManager, sessionManager, device, highlanderWrapper, highlanderMessageParser)
        {
            _wpfWindowManager = windowManager;
            _higlanderPluginLoaderBase = new WindowsHighlanderPluginLoader();
            _connectionCallback = ConnectionCallback;
            _disconnectionCallback = DisconnectionCallback;
            _networkStateCallback = NetworkStateCallback;
            _hostStateCallback = HostStateCallback;
            _notificationCallback = NotificationCallBack;
            _screenDeltaCallback = ScreenDeltaCallback;
            _screenLayoutChangedCallback = ScreenLayoutChanged;
            _audioDataCallback = (data, size) => outputAudioEngine.AddFrames(data, size);
        }

        public IAVPlugin AVPlugin => null;
        public int MaxNumberOfScreens => 4;
        public string ConnectionType => "";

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
            HighlanderWrapper.register_audio_data_callback(_audioDataCallback);

            var topology = _wpfWindowManager.GetFirstWindowTopology();
            if (topology != null)
            {
                connectionParams.width = topology.ScreenArea.Width;
                connectionParams.height = topology.ScreenArea.Height;
            }
            var result = HighlanderWrapper.cgcl_connect(connectionParams);
            Log.Info(Log.LogMarker.WSPLogs, $"WSP connect returned {result}");
        }

        /// <summary>The library laid the screens out anew: each window gets its area and a bitmap of that size.</summary>
        private void ScreenLayoutChanged(IntPtr screenLayout, IntPtr customBuffers) =>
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
        protected override void CaculateMousePos(int x, int y, Rectangle agentPerceivedRect, out int mousex, out int mousey)
        {
            mousex = agentPerceivedRect.X + x;
            mousey = agentPerceivedRect.Y + y;
        }

        public void ScanCodeDown(uint scancode, bool isExtended) => SendKey(scancode, isExtended, true);

        public void ScanCodeUp(uint scancode, bool isExtended) => SendKey(scancode, isExtended, false);

        private void SendKey(uint scancode, bool isExtended, bool pressed)
        {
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
