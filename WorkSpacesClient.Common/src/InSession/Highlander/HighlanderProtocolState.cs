/*
 * Tracks one protocol session from start to disconnect and turns protocol events into app-state
 * updates and calls on IWspProtocolStateChangeActions. Begin, Connected and InStreaming run in
 * that order, timing the connection and streaming phases with stopwatches. A disconnect starts
 * either with the user, through UserInitiatedDisconnectCalled, or with the protocol. Both paths
 * end in DisconnectCallbackCalled, which cleans up, notifies the rest of the app and marks the
 * client safe to terminate. The _connected, _disconnected and _disconnectRequested flags gate
 * CanInteractWithSdk, and a 20-second timer lets the client terminate if a user-requested
 * disconnect never calls back.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    /// <summary>
    /// Callbacks through which HighlanderProtocolState drives the rest of the client;
    /// SendDisconnectToSdk may be called from a thread-pool task rather than the caller's thread.
    /// </summary>
    public interface IWspProtocolStateChangeActions
    {
        void Connected();
        void BeginProtocolInitiatedDisconnect();
        void BeginWsAuthFailureDisconnect();
        void CleanupClientResources();
        void SendDisconnectToSdk();
        void DisconnectCompleted();
        void PrepareForAutoReconnect(AutoReconnectState autoReconnectState);
    }

    public class HighlanderProtocolState
    {
        private readonly IAppState _appState;

        private readonly IWspProtocolStateChangeActions _actions;

        /// <summary>
        /// Last status reported through HostStatusCallbackCalled; stays -1 until the host reports
        /// one, and DisconnectCallbackCalled picks its disconnect path from it.
        /// </summary>
        private int _hostStatusCode = -1;
        /// <summary>
        /// Set by InStreaming once the stream is up; nothing in this class clears it.
        /// </summary>
        internal bool StreamingSuccess { get; private set; }

        private bool _connected = false;
        public bool IsConnected => _connected;

        /// <summary>
        /// Set when the user asks to disconnect, so CanInteractWithSdk returns false before the
        /// disconnect callback arrives.
        /// </summary>
        private bool _disconnectRequested;

        private bool _disconnected = false;

        /// <summary>
        /// Marks the disconnect as user initiated, so DisconnectCallbackCalled skips the UI
        /// notification and does not send a second SDK disconnect.
        /// </summary>
        private bool _userInitiatedDisconnect = false;

        private System.Timers.Timer _disconnectionTimeoutTimer;

        /// <summary>
        /// 20 * 1000 = 20000 ms, the wait after a user-requested disconnect before the timeout
        /// timer allows termination.
        /// </summary>
        private int CGCLDisconnectTimeout => 20 * 1000;

        /// <summary>
        /// Runs from Begin to Connected; CurrentSSIGLatency reads it while it runs or after it
        /// stops.
        /// </summary>
        private System.Diagnostics.Stopwatch _ssigLatencyTimer;

        /// <summary>
        /// Runs from Connected to InStreaming; CurrentStreamingLatency reads it.
        /// </summary>
        private System.Diagnostics.Stopwatch _streamingLatencyTimer;

        public long CurrentSSIGLatency => _ssigLatencyTimer.ElapsedMilliseconds;

        public long CurrentStreamingLatency => _streamingLatencyTimer.ElapsedMilliseconds;

        /// <summary>
        /// Must be set through SetMetricTracker before Begin or DisconnectCallbackCalled, since
        /// both call it without a null check.
        /// </summary>
        private IInSessionMetricTracker _inSessionMetricTracker = null;

        private AutoReconnectState _autoReconnectState;

        public HighlanderProtocolState(IAppState appState, IWspProtocolStateChangeActions actions)
        {
            _appState = appState;
            _actions = actions;

            _ssigLatencyTimer = new System.Diagnostics.Stopwatch();
            _streamingLatencyTimer = new System.Diagnostics.Stopwatch();
            _autoReconnectState = new AutoReconnectState();
        }

        public bool Disconnected => _disconnected;

        public AutoReconnectState AutoReconnectState
        {
            get => _autoReconnectState;
            set => _autoReconnectState = value;
        }

        public void SetMetricTracker(IInSessionMetricTracker tracker)
        {
            _inSessionMetricTracker = tracker;
        }

        /// <summary>
        /// Starts the connection-time tracker, the SSIG latency stopwatch and the metric tracker;
        /// Connected stops the first two.
        /// </summary>
        public void Begin()
        {
            Log.Info("WSP Session Beginning");
            CghConnectionTimeTracker.Start();
            _ssigLatencyTimer.Start();
            _inSessionMetricTracker.Start();
        }

        public void HostStatusCallbackCalled(int statusCode)
        {
            _hostStatusCode = statusCode;
        }

        /// <summary>
        /// Ends the connection phase and starts timing until InStreaming; clears _disconnected so
        /// the session counts as live again for CanInteractWithSdk.
        /// </summary>
        public void Connected()
        {
            Log.Info("WSP Session Connected");
            _connected = true;
            _disconnected = false;
            CghConnectionTimeTracker.Stop();
            _ssigLatencyTimer.Stop();
            _streamingLatencyTimer.Start();
            _actions.Connected();
        }

        /// <summary>
        /// Starts a user-requested disconnect without blocking the caller: the flags and app state
        /// change first, then the SDK disconnect runs on a thread-pool task while a timeout timer
        /// guards against it never calling back.
        /// </summary>
        public void UserInitiatedDisconnectCalled()
        {
            if (_disconnected)
            {
                // We've already disconnected when user initiated the call. This is caused by network connection loss
                Log.Info("WSP Session User Initiated Disconnect Returning immediately, already in disconnected state");
                return;
            }

            Log.Info("WSP Session User Initiated Disconnect Begin");
            // Set before the SDK call, so that when DisconnectCallbackCalled runs it sees a
            // user-initiated disconnect.
            _userInitiatedDisconnect = true;
            _disconnectRequested = true;

            _appState.UpdateAppState(WorkspaceAppState.Disconnecting, true);
            _appState.UpdateAppState(WorkspaceAppState.Disconnected, false);

            //Adding user action to metric.
            AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.DisconnectByUser);
            Metric.EmitDisconnectMetric(-2, "1.9.8.mainline.18175", Protocols.Highlander);
            
            // Assigned before the task starts, so DisconnectCallbackCalled can stop and dispose it
            // whenever it runs.
            _disconnectionTimeoutTimer = CreateDisconnectionTimeoutTimer();
            _disconnectionTimeoutTimer.Start();
            System.Threading.Tasks.Task.Run(() =>
            {
                Log.Info("WSP Session User Initiated Disconnect Start CGCL Disconnect");
                _actions.SendDisconnectToSdk();
                Log.Info("WSP Session User Initiated Disconnect End");
            });
        }

        /// <summary>
        /// Handles the end of the session, whoever started it; a repeated call returns at once, so
        /// cleanup and notifications run once until Connected clears the flag again.
        /// </summary>
        public void DisconnectCallbackCalled()
        {
            if (_disconnected)
            {
                Log.Info("WSP Session Disconnect Callback Called while already disconnected. Doing Nothing");
                return;
            }

            Log.Info("WSP Session Disconnect Callback Called");
            _inSessionMetricTracker.Stop();
            _disconnected = true; // Use a state flag instead of using _hMgr == null which should not be considered thread-safe
            _connected = false;

            if (!_userInitiatedDisconnect)
            {
                // Protocol initiated disconnect
                _appState.UpdateAppState(WorkspaceAppState.Disconnecting, true);
                _appState.UpdateAppState(WorkspaceAppState.Disconnected, false);
                // Holds SafeTerminate false until the end of this method, after cleanup and the
                // SDK disconnect.
                _appState.UpdateAppState(WorkspaceAppState.SafeTerminate, false);
                Log.Info("WSP Session Disconnect Callback: Protocol Initiated: Notifying UI Begin");
                // Example: an idle timeout with a valid reconnect token calls
                // PrepareForAutoReconnect; the same code without a valid token, or any code not
                // listed, starts an ordinary protocol-initiated disconnect.
                switch (_hostStatusCode)
                {
                    case (int)_HOST_STATUS_CODE.HOST_STATUS_INVALIDAUTH:
                        _actions.BeginWsAuthFailureDisconnect();
                        break;
                    // AutoReconnect Disconnect reasons
                    case (int)_HOST_STATUS_CODE.HOST_STATUS_STN_FAULT: // CGP session logoff
                    case (int)_HOST_STATUS_CODE.HOST_STATUS_IDLE: // Idle Timeout
                    case (int)_HOST_STATUS_CODE.HOST_STATUS_RUNNINGTIMEOUT: // Maxlife Timeout
                        Log.Debug($"Protocol initiated disconnect requiring auto reconnect: {_hostStatusCode}");
                        // The AutoReconnectState setter accepts null, hence the check.
                        if (AutoReconnectState != null && AutoReconnectState.IsTokenValid())
                        {
                            _actions.PrepareForAutoReconnect(AutoReconnectState);
                        }
                        else
                        {
                            _actions.BeginProtocolInitiatedDisconnect();
                        }
                        break;
                    default:
                        _actions.BeginProtocolInitiatedDisconnect();
                        break;
                }
                Log.Info("WSP Session Disconnect Callback: Protocol Initiated: Notifying UI End");
            }

            Log.Info("WSP Session Disconnect Callback: Cleanup of Plugins and other resources Begin");
            _actions.CleanupClientResources(); // This needs to happen before hmgr.dispose() is called during CGCL cleanup or else we might dispose resources we haven't cleaned up yet, causing a null reference exception or worse

            Log.Info("WSP Session Disconnect Callback: Cleanup of Plugins and other resources End");

            // On a user-initiated disconnect the SDK disconnect was already sent from
            // UserInitiatedDisconnectCalled, so here it is sent only for protocol-initiated ones,
            // and only after CleanupClientResources.
            if (!_userInitiatedDisconnect)
            {
                // This can happen when:
                // 1. Protocol initiates the disconnect but CGCL disconnect is still not initiated on our side
                Log.Info("WSP Session Disconnect Callback: Protocol Initiated: Sending CGCL Disconnect Begin");
                _actions.SendDisconnectToSdk();
                Log.Info("WSP Session Disconnect Callback: Protocol Initiated: Sending CGCL Disconnect End");

            }

            // Stops the timeout timer so it cannot fire after the disconnect has finished;
            // null-conditional because a protocol-initiated disconnect never creates one.
            _disconnectionTimeoutTimer?.Stop();
            _disconnectionTimeoutTimer?.Dispose();
            _disconnectionTimeoutTimer = null;

            Log.Info("WSP Session Disconnect Callback: Disconnect Completed, notifying rest of application of its success");
            _actions.DisconnectCompleted();

            // Final state on both paths: Disconnecting cleared, Disconnected and SafeTerminate
            // set.
            _appState.UpdateAppState(WorkspaceAppState.Disconnecting, false);
            _appState.UpdateAppState(WorkspaceAppState.Disconnected, true);
            _appState.UpdateAppState(WorkspaceAppState.SafeTerminate, true);

            Log.Info("WSP Session Disconnect Callback: Completed");
        }

        /// <summary>
        /// True only between Connected and the first disconnect step: for example, after
        /// UserInitiatedDisconnectCalled it is false although _connected stays true until the
        /// callback.
        /// </summary>
        public bool CanInteractWithSdk()
        {
            return _connected && !_disconnected && !_disconnectRequested;
        }

        /// <summary>
        /// Stops the streaming stopwatch started in Connected, fixing the value of
        /// CurrentStreamingLatency.
        /// </summary>
        public void InStreaming()
        {
            _streamingLatencyTimer.Stop();
            StreamingSuccess = true;
        }

        /// <summary>
        /// The Elapsed handler runs on a thread-pool thread; it disables the timer so the default
        /// auto-reset does not fire it every 20 seconds, then sets SafeTerminate so the client may
        /// exit without the disconnect callback.
        /// </summary>
        private System.Timers.Timer CreateDisconnectionTimeoutTimer()
        {
            var timer = new System.Timers.Timer(CGCLDisconnectTimeout);
            timer.Elapsed += (sender, args) =>
            {
                timer.Enabled = false;
                Log.Error(Log.LogMarker.WSPLogs, $"cgcl_disconnect takes over {CGCLDisconnectTimeout}ms, allow to terminate the client");
                _appState.UpdateAppState(WorkspaceAppState.SafeTerminate, true);
            };

            return timer;
        }
    }
}
