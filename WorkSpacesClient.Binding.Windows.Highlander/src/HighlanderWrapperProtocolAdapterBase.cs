using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.Common.InSession.Highlander;
using WorkSpacesClient.Common.InSession.Highlander.Message;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Utils;

/// <summary>
/// What the Windows and macOS WSP (Highlander) adapters share over this binding: the library's
/// callbacks, held for as long as the library may call them, and the connection with the session's
/// resource (or, with none, the library's own configuration), its first screen sized as the first
/// session window, and the keys sent as scan codes. Each adapter reads the screen layout with its
/// platform's mapper and may register more callbacks.
/// </summary>
public abstract class HighlanderWrapperProtocolAdapterBase : HighlanderProtocolAdapterBase
{
    private const int ExtendedKeyFlag = 0xE000;
    private readonly IWindowManager _windowManager;

    private readonly CsCallback_ConnectionCallback _connectionCallback;
    private readonly CsCallback_DisconnectionCallback _disconnectionCallback;
    private readonly CsCallback_NetworkStateCallback _networkStateCallback;
    private readonly CsCallback_HostStateCallback _hostStateCallback;
    private readonly CsCallback_NotificationCallback _notificationCallback;
    private readonly CsCallback_ScreenDeltaCallback _screenDeltaCallback;
    private readonly CsCallback_ScreenLayoutChangedCallback _screenLayoutChangedCallback;
    private readonly CsCallback_AudioDataCallback _audioDataCallback;

    protected HighlanderWrapperProtocolAdapterBase(IWindowManager windowManager, ISessionManager sessionManager, IDevice device,
        IHighlanderWrapper highlanderWrapper, IHighlanderMessageParser<HighlanderMessageBase> highlanderMessageParser,
        IOutputAudioEngine outputAudioEngine)
        : base(windowManager, sessionManager, device, highlanderWrapper, highlanderMessageParser)
    {
        _windowManager = windowManager;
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
            auth_blob = _wsbrokerResource.AuthBlob?.FromSecureString()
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
        RegisterPlatformCallbacks();
        HighlanderWrapper.register_audio_data_callback(_audioDataCallback);

        var topology = _windowManager.GetFirstWindowTopology();
        if (topology != null)
        {
            connectionParams.width = topology.ScreenArea.Width;
            connectionParams.height = topology.ScreenArea.Height;
        }
        var result = HighlanderWrapper.cgcl_connect(connectionParams);
        Log.Info(Log.LogMarker.WSPLogs, $"WSP connect returned {result}");
    }

    /// <summary>The library laid the screens out anew; the adapter reads the layout with its platform's mapper.</summary>
    protected abstract void ScreenLayoutChanged(IntPtr screenLayout, IntPtr customBuffers);

    /// <summary>Registers the callbacks only this platform's adapter handles (before the audio callback).</summary>
    protected virtual void RegisterPlatformCallbacks()
    {
    }

    public void ScanCodeDown(uint scancode, bool isExtended) => SendKey(scancode, isExtended, true);

    public void ScanCodeUp(uint scancode, bool isExtended) => SendKey(scancode, isExtended, false);

    /// <summary>A scan code goes to the library with the extended-key flag in its high byte.</summary>
    protected virtual void SendKey(uint scancode, bool isExtended, bool pressed)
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
