/*
 * Drives a DCV session: Initialize builds a connection configuration from the prepared broker
 * resource and connects with one requested size per monitor, and the connection then calls back
 * into this class. On connect, each DCV view goes into the matching session window and Connected
 * is reported; a disconnect the client did not ask for closes the in-session windows.
 * DisconnectSession and ShutDown set a flag first so that callback leaves the windows alone. Scan
 * codes and button changes are forwarded, while most other input and sync calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using CoreGraphics;
using DCVcocoabindings;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.WindowManager;

namespace WorkSpacesClient.macOS.InSession.ProtocolAdapter
{
    /// <summary>
    /// The DCV session on macOS, over the DCV client framework (a stand-in here, see stubs/macos/DcvCocoa.cs):
    /// a connection to the gateway of the prepared resource with its session id and auth blob, one DCV display
    /// view in each session window. DCV takes the keyboard and mouse in its own views (the factory wires no
    /// input handlers for it); keys and buttons the client sends go to its keyboard and pointer. The session
    /// ending on the DCV side closes the in-session windows.
    /// </summary>
    public class MacDcvProtocolAdapter : IProtocolAdapter, ISessionMetricsAdapter, IDcvCocoaConnectionDelegate
    {
        private readonly IMacOsWindowManager _windowManager;
        /// <summary>
        /// Counts frame refreshes per monitor for GetFPS and GetTopologySize.
        /// </summary>
        private readonly ProtocolMetricsCalculator _metricsCalculator = new ProtocolMetricsCalculator();
        /// <summary>
        /// Runs from Connect until the connected callback and gives IsSsigCompleted its latency.
        /// </summary>
        private readonly Stopwatch _connectTime = new Stopwatch();
        /// <summary>
        /// Completed by the disconnect callback; continuations run asynchronously so
        /// DisconnectSession resumes off that callback's stack, and TrySetResult keeps a second
        /// callback from throwing.
        /// </summary>
        private readonly TaskCompletionSource _disconnected = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        private DcvCocoaConnection _connection;
        private List<Topology> _topologies = new List<Topology>();
        /// <summary>
        /// Set before any disconnect the client starts, so ConnectionDidDisconnect skips
        /// CloseInSession.
        /// </summary>
        private bool _userDisconnected;

        public MacDcvProtocolAdapter(IMacOsWindowManager windowManager)
        {
            _windowManager = windowManager;
        }

        public PreparedDcvResource BrokerResource { get; set; }
        public IInSessionMetricTracker MetricTracker { get; set; }

        /// <summary>
        /// DCV has no audio-video plugin here.
        /// </summary>
        public IAVPlugin AVPlugin => null;
        public string Name => "DCV";
        public bool SafeTerminateAfterExit => false;
        public int MaxNumberOfScreens => 4;
        /// <summary>
        /// Empty when no resource has been set.
        /// </summary>
        public string ConnectionType => BrokerResource?.DCVTransportType.ToString() ?? "";
        /// <summary>
        /// The value is ignored.
        /// </summary>
        public bool ShuttingDown { set { } }

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        public event EventHandler<int> RTTUpdated;

        public void Initialize()
        {
            // BrokerResource must be set before this call; the transition view stays up until the
            // connected callback ends it.
            _windowManager.StartTransitionView();
            var resource = BrokerResource;
            // Any of the three QUIC types selects the QUIC gateway host and path and the Quic
            // transport; Default gives Auto, and every other type Websocket.
            var quic = resource.DCVTransportType is DcvTransportType.Quic or DcvTransportType.Quic_Reliable or DcvTransportType.Quic_Unreliable;
            // Missing ports become 0, and a non-empty gateway token is appended to the path as the
            // gatewayToken query parameter.
            var configuration = new DcvCocoaConfiguration
            {
                Host = quic ? resource.DcvQuicGatewayHost : resource.DcvTcpGatewayHost,
                WebPort = resource.TcpPort ?? 0,
                QuicPort = resource.QuicPort ?? 0,
                WebUrlPath = (quic ? resource.DCVQuicGatewayPath : resource.DCVTcpGatewayPath)
                    + (string.IsNullOrEmpty(resource.GatewayToken) ? "" : "?gatewayToken=" + resource.GatewayToken),
                TransportSelection = quic ? DcvCocoaTransportSelection.Quic
                    : resource.DCVTransportType == DcvTransportType.Default ? DcvCocoaTransportSelection.Auto : DcvCocoaTransportSelection.Websocket
            };
            var sessionId = resource.SessionId;
            // Newer answers carry their endpoints only in the extended list.
            var endpoint = resource.ExtendedDCVEndpoints?.FirstOrDefault();
            // Used only when the chosen gateway host is null: the first extended endpoint gives
            // the host, one port for both transports, the root path with no token, and the session
            // id matching that endpoint.
            if (configuration.Host == null && endpoint != null)
            {
                configuration.Host = endpoint.hostname;
                configuration.WebPort = configuration.QuicPort = endpoint.port;
                configuration.WebUrlPath = "/";
                sessionId = resource.SelectSessionIdFor(endpoint);
            }

            // The topologies taken here fix the monitor order used for requested sizes, views,
            // mouse routing and frame counting.
            _topologies = _windowManager.GetProtocolTopologies() ?? new List<Topology>();
            _connection = new DcvCocoaConnection(configuration, this);
            _connectTime.Start();
            Log.Info($"DCV connecting to {configuration.Host} ({configuration.TransportSelection}), {_topologies.Count} monitor(s)");
            // Each monitor asks for its screen area's width and height, in topology order.
            _connection.Connect(sessionId, resource.AuthBlob, _topologies.Select(t => new CGSize(t.ScreenArea.Width, t.ScreenArea.Height)).ToList());
        }

        public void ConnectionDidConnect(DcvCocoaConnection connection)
        {
            // Stops the timer so IsSsigCompleted reports how long connecting took.
            _connectTime.Stop();
            _windowManager.ExecuteOnMainThread(() =>
            {
                _metricsCalculator.LatestTopology = _topologies;
                // Views are attached only when the window manager is a MacOsWindowManager;
                // otherwise only the dimensions are set.
                var windows = (_windowManager as MacOsWindowManager)?.SessionWindows;
                var views = connection.Display.Views;
                // Stops at the fewer of views and session windows; window i shows monitor i and
                // gets that topology's area as its agent-perceived size, which SendMouseEvent
                // later matches against.
                for (var index = 0; index < views.Length && index < _windowManager.GetInsessionWindowCount(); index++)
                {
                    _windowManager.SetAgentPerceivedWindowDimension(index, _topologies[index].ScreenArea);
                    windows?[index].ContentView.AddSubview(views[index]);
                }
                // The tracker starts and Connected is reported only after the views are in place.
                MetricTracker?.Start();
                _windowManager.EndTransitionView();
                _windowManager.OnStreamingStarted();
                ProtocolStateChanged?.Invoke(this, ProtocolState.Connected);
            });
        }

        public void ConnectionDidDisconnect(DcvCocoaConnection connection, string reason)
        {
            Log.Info($"DCV disconnected: {reason ?? "requested"}");
            // Releases a waiting DisconnectSession whatever the cause.
            _disconnected.TrySetResult();
            if (!_userDisconnected)
            {
                _windowManager.ExecuteOnMainThread(() => _windowManager.CloseInSession(DisconnectReason.ProtocolInitiated, reason));
            }
        }

        public void DisplayDidUpdate(DcvCocoaConnection connection, int monitor)
        {
            // Frames for monitors outside the topology list, or arriving while not connected, are
            // not counted.
            if (monitor < _topologies.Count && connection.Status == DcvCocoaClientStatus.Connected)
            {
                _metricsCalculator.NewFrameRefresh(monitor);
            }
        }

        /// <summary>
        /// Ends the session; once DCV reports it disconnected, the window manager lets the adapter go
        /// (so a later quit need not wait for it).
        /// </summary>
        public async Task DisconnectSession()
        {
            _userDisconnected = true;
            MetricTracker?.Stop();
            // With no connection, or one already disconnected, nothing is awaited and
            // DisconnectComplete follows at once.
            if (_connection != null && _connection.Status != DcvCocoaClientStatus.Disconnected)
            {
                _connection.Disconnect();
                await _disconnected.Task;
            }
            _windowManager.DisconnectComplete();
        }

        /// <summary>
        /// Detaches that window's view; an index with no view does nothing.
        /// </summary>
        public void CleanupResourcesForWindow(int index) => _connection?.Display.Views.ElementAtOrDefault(index)?.RemoveFromSuperview();

        public void ShutDown()
        {
            // Unlike DisconnectSession it neither waits for the disconnect callback nor reports
            // completion; the resource is disposed only if it is IDisposable.
            _userDisconnected = true;
            _connection?.Disconnect();
            (BrokerResource as IDisposable)?.Dispose();
        }

        /// <summary>
        /// DCV gives no auto-reconnect state; topology requests are ignored and screen locations
        /// are returned unchanged.
        /// </summary>
        public AutoReconnectState GetAutoReconnectState() => null;

        public void RequestTopology() { }

        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies) => topologies;

        /// <summary>
        /// Scan codes go to DCV's keyboard with true for press and false for release; virtual keys,
        /// Unicode and keyboard language are not supported, and the false from SetKeyboardLanguage
        /// makes KeyLayoutSyncAdapter try again on its next call.
        /// </summary>
        public void ScanCodeDown(uint scancode, bool isExtended) => _connection?.Keyboard.SendScanCode(scancode, isExtended, true);

        public void ScanCodeUp(uint scancode, bool isExtended) => _connection?.Keyboard.SendScanCode(scancode, isExtended, false);

        public void VirtualKeyCodeDown(int keycode) { }

        public void VirtualKeyCodeUp(int keycode) { }

        public void UnicodeDown(char unicodeCharacter) { }

        public void UnicodeUp(char unicodeCharacter) { }

        public bool SetKeyboardLanguage(string language) => false;

        /// <summary>A button change goes to the monitor shown in that window; Mac window points count from the bottom.</summary>
        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect, MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged)
        {
            // Left, Right and Middle become DCV buttons 1, 2 and 3 with their held state; any
            // other change, such as Wheel, is 0 and not sent.
            var (button, isDown) = buttonChanged switch
            {
                MouseButtonChanged.Left => (1, mouseButtonPressedState.LeftPressed),
                MouseButtonChanged.Right => (2, mouseButtonPressedState.RightPressed),
                MouseButtonChanged.Middle => (3, mouseButtonPressedState.MiddlePressed),
                _ => (0, false)
            };
            // The monitor is the topology whose screen area equals the window's agent-perceived
            // rectangle exactly; with no match nothing is sent.
            var monitor = _topologies.FindIndex(t => t.ScreenArea == agentPerceivedRect);
            if (button != 0 && monitor >= 0)
            {
                // Y is flipped from bottom-up to top-down: in an area 1080 high, y 100 becomes
                // 980.
                _connection?.Pointer.SendButton(monitor, x, agentPerceivedRect.Height - y, button, isDown);
            }
        }

        /// <summary>
        /// Moves, lock-key sync and its callback do nothing here, since DCV's views take that input
        /// themselves.
        /// </summary>
        public void SendMouseMoveEvent(int x, int y, Rectangle frame, MouseButtonPressedState currentState) { }

        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates) { }

        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action) { }

        /// <summary>
        /// Reports success only while DCV says it is connected; the latency is the connect time, or
        /// the time so far while still connecting.
        /// </summary>
        public bool IsSsigCompleted(out long latency)
        {
            latency = _connectTime.ElapsedMilliseconds;
            return _connection?.Status == DcvCocoaClientStatus.Connected;
        }

        public bool IsStreaming(out long latency) => IsSsigCompleted(out latency);

        /// <summary>
        /// No round-trip time is measured, and this class never raises RTTUpdated.
        /// </summary>
        public long RoundTripTimeLatency() => 0;

        public long GetTopologySize() => _metricsCalculator.TopologiesSize;

        public long GetFPS() => _metricsCalculator.CalculateFPS();
    }
}
