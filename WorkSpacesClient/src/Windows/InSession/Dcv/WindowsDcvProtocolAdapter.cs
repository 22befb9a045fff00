/*
 * Runs a DCV streaming session for the Windows client. Initialize builds a DcvSession from the
 * prepared resource in BrokerResource, wires its events and starts connecting with one monitor per
 * window-manager topology. When DCV reports the connection, OnConnected runs on the main thread.
 * It maps the session's monitors to topologies, sizes each in-session window and places a DCV
 * display in it, then starts metrics and ends the transition view. Keyboard input reaches DCV only
 * as scan codes; pointer, virtual-key and Unicode calls do nothing. A disconnect the user did not
 * ask for closes the in-session windows as protocol-initiated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using DcvWpf;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;
using WorkSpacesClient.Windows.WindowManager;

namespace WorkSpacesClient.Windows.InSession.Dcv
{
    /// <summary>
    /// The DCV session on Windows, over DcvWpf (a stand-in here, see stubs/wpf): a session with the
    /// gateway and token of the prepared resource, one DCV display in each session window, its audio,
    /// webcam and USB through DcvAVPlugin. DCV takes the pointer in its own displays; keys come from the
    /// session windows. The session ending on the DCV side closes the in-session windows.
    /// </summary>
    public class WindowsDcvProtocolAdapter : IProtocolAdapter, ISessionMetricsAdapter
    {
        private readonly IWpfWindowManager _windowManager;
        private readonly ProtocolMetricsCalculator _metricsCalculator = new ProtocolMetricsCalculator();
        /// <summary>
        /// Null until Initialize runs, which is why the key, disconnect and status members check it
        /// for null.
        /// </summary>
        private DcvSession _session;
        /// <summary>
        /// Set by DisconnectSession before the session is told to disconnect, so the Disconnected
        /// handler then skips closing the windows. Once set, it is never cleared.
        /// </summary>
        private bool _userDisconnected;

        public WindowsDcvProtocolAdapter(IWpfWindowManager windowManager)
        {
            _windowManager = windowManager;
        }

        /// <summary>The Teams optimisation switch the window manager reads; it stays off.</summary>
        public static bool TeamsOptimizationEnabled { get; set; }

        /// <summary>
        /// Must be set before Initialize, which reads it without a null check.
        /// </summary>
        public PreparedDcvResource BrokerResource { get; set; }
        public IInSessionMetricTracker MetricTracker { get; set; }

        public IAVPlugin AVPlugin { get; private set; }
        public string Name => "DCV";
        public bool SafeTerminateAfterExit => false;
        public int MaxNumberOfScreens => 4;
        public string ConnectionType => BrokerResource?.DCVTransportType.ToString() ?? "";
        public bool ShuttingDown { set { } }

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        public event EventHandler<int> RTTUpdated;

        public void Initialize()
        {
            // The TCP gateway host is used when present, otherwise the QUIC one. Likewise, the
            // gateway token is preferred over the auth blob.
            _session = new DcvSession(BrokerResource.DcvTcpGatewayHost ?? BrokerResource.DcvQuicGatewayHost, BrokerResource.SessionId,
                BrokerResource.GatewayToken ?? BrokerResource.AuthBlob);
            // DCV events are marshalled to the main thread, because both handlers touch windows.
            _session.Connected += (sender, e) => _windowManager.ExecuteOnMainThread(OnConnected);
            _session.Disconnected += (sender, reason) => _windowManager.ExecuteOnMainThread(() =>
            {
                if (!_userDisconnected)
                {
                    _windowManager.CloseInSession(DisconnectReason.ProtocolInitiated, reason);
                }
            });
            // The audio, webcam and USB devices of the session are handed to the AV plugin. The
            // null argument and the two false flags pass no further device and leave both options
            // off.
            AVPlugin = new DcvAVPlugin(_session.Audio, _session.Webcam, null, _session.Usb, new UsbNotificator(_windowManager), false, false);
            var monitors = _windowManager.GetProtocolTopologies()
                .Select(t => new DcvWpf.Monitor { X = t.ScreenArea.X, Y = t.ScreenArea.Y, Width = t.ScreenArea.Width, Height = t.ScreenArea.Height });
            // The connect task is not awaited. Progress is reported only through the Connected and
            // Disconnected events.
            _ = _session.ConnectAsync(monitors.ToList());
        }

        private void OnConnected()
        {
            // Monitors come from the connected session, so their count and order can differ from
            // the requested topologies.
            var topologies = DcvTopologyMapper.MapMonitorsToTopology(_session.Monitors.ToArray());
            _metricsCalculator.LatestTopology = topologies;
            // Runs to the smaller of the two counts. For example, 3 DCV monitors and 2 windows
            // fill windows 0 and 1, and monitor 2 gets no display.
            for (var index = 0; index < topologies.Count && index < _windowManager.GetInsessionWindowCount(); index++)
            {
                _windowManager.SetAgentPerceivedWindowDimension(index, topologies[index].ScreenArea);
                _windowManager.GetContentControlAt(index).Content = _session.CreateDisplay(index);
            }
            // Metrics start only after the displays exist. DisconnectSession stops them.
            MetricTracker?.Start();
            _windowManager.EndTransitionView();
            _windowManager.OnStreamingStarted();
        }

        public Task DisconnectSession()
        {
            // The flag is set first, so the Disconnected event that follows does not close the
            // windows a second time.
            _userDisconnected = true;
            _session?.Disconnect();
            MetricTracker?.Stop();
            return Task.CompletedTask;
        }

        public void CleanupResourcesForWindow(int index) { }

        /// <summary>
        /// Only the broker resource is released, and only if it implements IDisposable. The DCV
        /// session is not touched here.
        /// </summary>
        public void ShutDown() => (BrokerResource as IDisposable)?.Dispose();

        /// <summary>
        /// Null means no auto-reconnect state is offered.
        /// </summary>
        public AutoReconnectState GetAutoReconnectState() => null;

        public void RequestTopology() { }

        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies) => topologies;

        /// <summary>
        /// Each key event goes to DCV as a scan code with an extended flag. True marks a press and
        /// false a release. Before Initialize the call is dropped.
        /// </summary>
        public void ScanCodeDown(uint scancode, bool isExtended) => _session?.SendKey(scancode, isExtended, true);

        public void ScanCodeUp(uint scancode, bool isExtended) => _session?.SendKey(scancode, isExtended, false);

        /// <summary>
        /// Virtual-key and Unicode input is ignored, so only scan-code input reaches the workspace.
        /// </summary>
        public void VirtualKeyCodeDown(int keycode) { }

        public void VirtualKeyCodeUp(int keycode) { }

        public void UnicodeDown(char unicodeCharacter) { }

        public void UnicodeUp(char unicodeCharacter) { }

        public bool SetKeyboardLanguage(string language) => false;

        /// <summary>DCV's displays take the pointer themselves.</summary>
        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect, MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged) { }

        public void SendMouseMoveEvent(int x, int y, Rectangle frame, MouseButtonPressedState currentState) { }

        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates) { }

        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action) { }

        public bool IsSsigCompleted(out long latency)
        {
            latency = 0;
            // Both checks report true once the session has at least one monitor. The lifted
            // comparison gives false while _session is null. The latency reported is always 0.
            return _session?.Monitors.Count > 0;
        }

        public bool IsStreaming(out long latency)
        {
            latency = 0;
            return _session?.Monitors.Count > 0;
        }

        public long RoundTripTimeLatency() => 0;

        /// <summary>
        /// Both metrics come from the topology stored in OnConnected. Before that they reflect no
        /// topology.
        /// </summary>
        public long GetTopologySize() => _metricsCalculator.TopologiesSize;

        public long GetFPS() => _metricsCalculator.CalculateFPS();
    }
}
