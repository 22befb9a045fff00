using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;

namespace WorkSpacesClient.macOS.InSession.ProtocolAdapter
{
    /// <summary>
    /// The DCV session on macOS. DCV draws its own windows and takes the keyboard and mouse itself
    /// (the factory wires no input handlers for it), so the adapter only starts and ends the session
    /// and reports its metrics. The DCV client library of the first commit (007) is not joined to it:
    /// a session that cannot start ends with a protocol error.
    /// </summary>
    public class MacDcvProtocolAdapter : IProtocolAdapter, ISessionMetricsAdapter
    {
        private readonly IMacOsWindowManager _windowManager;
        private readonly ProtocolMetricsCalculator _metricsCalculator = new ProtocolMetricsCalculator();

        public MacDcvProtocolAdapter(IMacOsWindowManager windowManager)
        {
            _windowManager = windowManager;
        }

        public PreparedDcvResource BrokerResource { get; set; }
        public IInSessionMetricTracker MetricTracker { get; set; }

        public IAVPlugin AVPlugin => null;
        public string Name => "DCV";
        public bool SafeTerminateAfterExit => false;
        public int MaxNumberOfScreens => 4;
        public string ConnectionType => "";
        public bool ShuttingDown { set { } }

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        public event EventHandler<int> RTTUpdated;

        public void Initialize()
        {
            Log.Error("DCV session cannot start: no DCV client library is joined to the macOS client");
            _windowManager.ExecuteOnMainThread(() => _windowManager.CloseInSession(DisconnectReason.ProtocolError, Name));
        }

        public Task DisconnectSession()
        {
            MetricTracker?.Stop();
            return Task.CompletedTask;
        }

        public void CleanupResourcesForWindow(int index) { }

        public void ShutDown() => (BrokerResource as IDisposable)?.Dispose();

        public AutoReconnectState GetAutoReconnectState() => null;

        public void RequestTopology() { }

        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies) => topologies;

        public void ScanCodeDown(uint scancode, bool isExtended) { }

        public void ScanCodeUp(uint scancode, bool isExtended) { }

        public void VirtualKeyCodeDown(int keycode) { }

        public void VirtualKeyCodeUp(int keycode) { }

        public void UnicodeDown(char unicodeCharacter) { }

        public void UnicodeUp(char unicodeCharacter) { }

        public bool SetKeyboardLanguage(string language) => false;

        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect, MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged) { }

        public void SendMouseMoveEvent(int x, int y, Rectangle frame, MouseButtonPressedState currentState) { }

        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates) { }

        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action) { }

        public bool IsSsigCompleted(out long latency)
        {
            latency = 0;
            return false;
        }

        public bool IsStreaming(out long latency)
        {
            latency = 0;
            return false;
        }

        public long RoundTripTimeLatency() => 0;

        public long GetToplogySize() => _metricsCalculator.TopologiesSize;

        public long GetFPS() => _metricsCalculator.CalculateFPS();
    }
}
