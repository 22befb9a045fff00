/*
 * Monitors network, internet and WorkSpaces reachability and keeps the results in one shared
 * summary object. A thread-pool timer calls RunHealthChecks, which runs either a streaming or a
 * non-streaming pass. Each result goes through ProcessHealthCheckResult, which, only on a change
 * and while monitoring, raises OverallNetworkConnectionStatusChanged and pushes a menu icon. OS
 * network events update the Network status at once and feed a two-second debounce queue, after
 * which one internet probe may raise InternetIsAvailable. Protocol state events attach the
 * adapter's in-session RTT, which replaces the UDP probe while it is nonzero.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using static WorkSpacesClient.Common.Constants.HealthCheck;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    public class HealthCheckInteractor : IHealthCheckInteractor, IDisposable
    {
        private readonly IHealthCheckWorker _healthCheckWorker;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IStateManager _stateManager;
        private readonly MenuInteractor _menuInteractor;
        private readonly IDevice _device;
        private readonly IRegistrationEvent _registrationChangeEvent;
        /// <summary>
        /// Adapter whose RTTUpdated event is attached while a session is Streaming or Connected;
        /// null otherwise.
        /// </summary>
        private IProtocolAdapter _protocolAdapter = null;
        /// <summary>
        /// Latest round-trip time pushed by the adapter; 0 means no value yet, which makes the
        /// streaming pass and GetInSessionHealthCheckStatus fall back to a UDP probe.
        /// </summary>
        private int _insessionRTT = 0;
        protected readonly ProtocolManager _protocolManager;
        private Timer _timer = null;
        /// <summary>
        /// One summary instance is changed in place and handed by reference in every status event,
        /// so subscribers holding it also see later changes.
        /// </summary>
        private HealthCheckSummary _healthCheckSummary;
        private Region _region = null;
        private ISessionManager _sessionManager;
        private bool _subscribedToRTTUpdates;

        /// <summary>
        /// Falls back to the Regions.All entry under the key shown until a region is set;
        /// RunHealthChecks keeps the last value when settings return null.
        /// </summary>
        private Region Region { get => _region ?? Regions.All["WSpdx"]; set => _region = value; }

        /// <summary>
        /// Set by Start and cleared by Stop; UpdateUIHealthCheckChanged raises nothing while it is
        /// false.
        /// </summary>
        private bool IsMonitoring { get; set; }
        public bool IsStreaming { get; set; }

        // Network verification timer
        private System.Timers.Timer _networkVerificationTimer;

        /// <summary>
        /// True while VerifyInternetStateAsync awaits its probe; new network events are then only
        /// queued and do not restart the timer.
        /// </summary>
        private bool _isVerificationInProgress;
        private bool _isInternetAvailable;

        // Queue to track network events that occur during verification
        private System.Collections.Generic.Queue<DateTime> _networkEventsQueue;
        /// <summary>
        /// Guards the event queue and both verification flags, which OS network event threads and
        /// the timer callback both touch.
        /// </summary>
        private readonly object _networkStateLock = new object();

        public event EventHandler<HealthCheckStatusEventArgs> OverallNetworkConnectionStatusChanged;

        // Raised when internet connectivity has been verified as available
        public event EventHandler InternetIsAvailable;

        //Members used for icons instead of constants.
        private string _networkIconPathFailed;
        private string _networkIconPathSuccessful;
        private string _networkIconPathUnknown;
        private string _networkIconPathWarning;

        public string NetworkIconPathFailure { get => _networkIconPathFailed; set => _networkIconPathFailed = value; }
        public string NetworkIconPathSuccess { get => _networkIconPathSuccessful; set => _networkIconPathSuccessful = value; }
        public string NetworkIconPathUnknown { get => _networkIconPathUnknown; set => _networkIconPathUnknown = value; }
        public string NetworkIconPathWarning { get => _networkIconPathWarning; set => _networkIconPathWarning = value; }

        public HealthCheckInteractor(IHealthCheckWorker healthCheckWorker,
            ISettingsInteractor settingsInteractor,
            IStateManager stateManager,
            MenuInteractor menuInteractor,
            IDevice device,
            IRegistrationEvent registrationChangeEvent,
            ProtocolManager protocolManager,
            ISessionManager sessionManager)
        {
            _healthCheckWorker = healthCheckWorker;
            _settingsInteractor = settingsInteractor;
            _stateManager = stateManager;
            _menuInteractor = menuInteractor;
            _device = device;
            NetworkIconPathFailure = CreateNetworkIconPathFailure();
            NetworkIconPathSuccess = CreateNetworkIconPathSuccess();
            NetworkIconPathUnknown = CreateNetworkIconPathUnknown();
            NetworkIconPathWarning = CreateNetworkIconPathWarning();
            // The icon paths are built first because the initial summary takes the Unknown icon
            // path. The region name is the fallback region's, since settings are not read until
            // the first pass.
            _healthCheckSummary = new HealthCheckSummary(HealthCheckResultType.Unknown, Region.LocalizedRegionName, NetworkIconPathUnknown, false, false);
            _registrationChangeEvent = registrationChangeEvent;
            // These are static events, so they keep a reference to this instance until Dispose
            // removes the handlers.
            NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
            NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
            _registrationChangeEvent.CurrentRegistrationChangeHandler += HandleRegistratonChanged;
            _insessionRTT = 0;
            _subscribedToRTTUpdates = false;
            _protocolManager = protocolManager;
            _protocolManager.ProtocolStateChanged += ProtocolStateChanged;
            _sessionManager = sessionManager;

            // Initialize network verification timer (2 second debounce)
            _networkVerificationTimer = new System.Timers.Timer(2000); // 2 seconds
            _networkVerificationTimer.Elapsed += ProcessNetworkEventsQueue;
            _networkVerificationTimer.AutoReset = false; // Only fire once per timer start

            // Initialize network event queue
            _networkEventsQueue = new System.Collections.Generic.Queue<DateTime>();
        }

        /// <summary>
        /// Subscribes to in-session RTT once per session, on Streaming or Connected, and unsubscribes
        /// on Disconnecting or Disconnected, so the handler is never added twice.
        /// </summary>
        private void ProtocolStateChanged(object sender, ProtocolState state)
        {
            if (state == ProtocolState.Streaming || state == ProtocolState.Connected)
            {
                if (!_subscribedToRTTUpdates)
                {
                    _protocolAdapter = _protocolManager.GetProtocolAdapter();
                    _protocolAdapter.RTTUpdated += ProtocolAdapter_RTTUpdated;
                    // The null-conditional chain leaves the gateway type null when there is no
                    // current session or endpoint.
                    _healthCheckSummary.DcvConnectionGatewayType = _sessionManager.CurrentSession?.DcvConnectionEndpoint?.gatewayType.ToString();
                    _subscribedToRTTUpdates = true;
                }
            }
            if (state == ProtocolState.Disconnected || state == ProtocolState.Disconnecting)
            {
                if (_subscribedToRTTUpdates)
                {
                    _protocolAdapter.RTTUpdated -= ProtocolAdapter_RTTUpdated;
                    _protocolAdapter = null;
                    // Resetting to 0 makes later passes probe UDP again instead of reusing the
                    // last in-session value.
                    _insessionRTT = 0;
                    _healthCheckSummary.DcvConnectionGatewayType = null;
                    _subscribedToRTTUpdates = false;
                }
            }
        }

        private void ProtocolAdapter_RTTUpdated(object sender, int rtt)
        {
            _insessionRTT = rtt;
        }

        public void Start()
        {
            IsMonitoring = true;
            // The first pass runs after 100 ms, then every HealthCheckTimerInterval ms on a
            // thread-pool thread. Each tick starts its own async pass without waiting for the
            // previous one.
            _timer = new Timer(RunHealthChecks, null, 100, HealthCheckTimerInterval);
        }

        public void Refresh()
        {
            // Setting every status to Unknown makes HealthStatusIsDifferent report each next
            // result as a change, so the whole summary is published again.
            _healthCheckSummary.SetAllToStatus(HealthCheckResultType.Unknown);
            // The pass runs on the caller's thread until its first await.
            RunHealthChecks(null);
        }

        public void Stop()
        {
            IsMonitoring = false;
            _timer?.Dispose();
            _timer = null;
            // After Stop, protocol state changes no longer attach or detach the RTT handler.
            _protocolManager.ProtocolStateChanged -= ProtocolStateChanged;
        }

        public void HandleRegistratonChanged(object sender, CurrentRegistrationChangedEventArgs args)
        {
            // A registration change can change the region, which RunHealthChecks reads again at
            // its start.
            Refresh();
        }

        public void OnOverallNetworkConnectionStatusChanged(HealthCheckStatusEventArgs e)
        {
            OverallNetworkConnectionStatusChanged?.Invoke(this, e);
        }

        #region IDisposable Support

        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Removes the static and registration handlers and stops both timers the first time it is
        /// called; later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // dispose managed state (managed objects).
                    NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
                    NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
                    _registrationChangeEvent.CurrentRegistrationChangeHandler -= HandleRegistratonChanged;
                    _timer?.Dispose();
                    if (_networkVerificationTimer != null)
                    {
                        _networkVerificationTimer.Stop();
                        _networkVerificationTimer.Enabled = false;
                        _networkVerificationTimer.Dispose();
                        _networkVerificationTimer = null;
                    }
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }

        #endregion IDisposable Support

        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            NetworkChanged();
            TriggerInternetVerification();
        }

        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            NetworkChanged();
            TriggerInternetVerification();
        }

        /// <summary>
        /// Reacts to OS network events right away, outside the periodic timer. For example, if the
        /// stored Network status is Failure and the worker now reports Success, the first branch
        /// stores Success, publishes it and calls Refresh for a full pass. If the worker reports
        /// Failure again, neither branch runs.
        /// </summary>
        private void NetworkChanged()
        {
            HealthCheckResultType canNetworkConnect = _healthCheckWorker.CanNetworkConnect();
            if (HealthStatusIsDifferent(canNetworkConnect, _healthCheckSummary.GetStatus(HealthCheckName.Network))
                && canNetworkConnect.Equals(HealthCheckResultType.Success))
            {
                _healthCheckSummary.SetStatus(HealthCheckName.Network, HealthCheckResultType.Success);
                UpdateUIHealthCheckChanged();
                Refresh();
            }
            else if (HealthStatusIsDifferent(canNetworkConnect, _healthCheckSummary.GetStatus(HealthCheckName.Network))
                && !canNetworkConnect.Equals(HealthCheckResultType.Success))
            {
                _healthCheckSummary.SetStatus(HealthCheckName.Network, canNetworkConnect);
                // A lost network marks the checks that depend on Internet as Unavailable, so stale
                // results are not shown.
                _healthCheckSummary.SetDependentChecksToStatus(HealthCheckName.Internet, HealthCheckResultType.Unavailable);
                UpdateUIHealthCheckChanged();
            }
        }

        /// <summary>
        /// Debounces bursts of network events: each event restarts the two-second timer unless a
        /// verification is running. For example, events at 0 s, 0.5 s and 1.2 s each stop and start
        /// the timer, so it fires once at 3.2 s and one probe covers all three.
        /// </summary>
        private void TriggerInternetVerification()
        {
            lock (_networkStateLock)
            {
                // Always queue the event with timestamp
                _networkEventsQueue.Enqueue(DateTime.UtcNow);
                Log.Info($"Network change detected, queued event (queue size: {_networkEventsQueue.Count})");

                if (_isVerificationInProgress)
                {
                    // Verification running - event queued, it is processed once verification completes
                    return;
                }

                // Start debounce timer (2 seconds) - verification starts when timer fires
                _isInternetAvailable = false;
                // Stop before Start resets the countdown; the null-conditional skips the timer
                // once Dispose has cleared it.
                _networkVerificationTimer?.Stop();
                _networkVerificationTimer?.Start();
            }
        }

        /// <summary>
        /// Timer callback declared async void, so every failure is caught and logged here. Only the
        /// newest timestamp is kept, and only for the log; how many events were drained has no
        /// effect on the result.
        /// </summary>
        private async void ProcessNetworkEventsQueue(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
               // Drain the queue (consume all queued events during debounce)
               DateTime? lastEventTime = null;
               lock (_networkStateLock)
               {
                   while (_networkEventsQueue.Count > 0)
                   {
                       lastEventTime = _networkEventsQueue.Dequeue();
                   }
               }

               // An empty queue means there is nothing to verify, so no probe runs.
               if (!lastEventTime.HasValue)
               {
                   return;
               }

               Log.Info($"Processing network event from {lastEventTime.Value:HH:mm:ss.fff}");

               // Verify internet connectivity (network is now stable for 2 seconds)
               await VerifyInternetStateAsync().ConfigureAwait(false);

               // Check if events arrived during verification
               lock (_networkStateLock)
               {
                   // Events queued during the probe did not restart the timer in
                   // TriggerInternetVerification, so it is restarted here to debounce them.
                   // Otherwise they would wait for the next network event.
                   if (_networkEventsQueue.Count > 0)
                   {
                       Log.Info($"More events queued ({_networkEventsQueue.Count}), restarting debounce timer");
                       _networkVerificationTimer?.Start();
                   }
               }
            }
            catch (Exception ex)
            {
                Log.Error($"Processing Network Events queue failed: {ex.Message}");
            }
        }

        /// <summary>
        /// Verifies internet connectivity, only runs when debounced timer fires after network stabilizes
        /// This ensures verification is executed serially.
        /// </summary>
        public async Task VerifyInternetStateAsync()
        {
            // The flag is set before the await so that TriggerInternetVerification only queues
            // events while the probe runs.
            lock (_networkStateLock)
            {
                _isVerificationInProgress = true;
            }

            bool internetAvailable;
            try
            {
                // The probe is awaited outside the lock, because a lock block cannot contain an
                // await.
                internetAvailable = await _healthCheckWorker.CanInternetConnectAsync(Region) == HealthCheckResultType.Success;
            }
            catch (Exception ex)
            {
                // On an exception the previous _isInternetAvailable is kept and no event is
                // raised; only the in-progress flag is cleared.
                Log.Warning($"Cannot verify internet state - internet check threw exception: {ex.Message}");
                lock (_networkStateLock)
                {
                    _isVerificationInProgress = false;
                }
                return;
            }

            // Only update UI state if verification succeeds
            bool shouldFireEvent = false;
            lock (_networkStateLock)
            {
                _isInternetAvailable = internetAvailable;
                _isVerificationInProgress = false;

                Log.Info($"Network state verified: {(internetAvailable ? "AVAILABLE" : "UNAVAILABLE")}");

                if (_isInternetAvailable)
                {
                    shouldFireEvent = true;
                }
            }

            if (shouldFireEvent)
            {
                // Fire event outside the lock so handlers can do async work safely without deadlocks
                InternetIsAvailable?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reports a change whenever the two values differ, and a move from Unknown to any other
        /// value always counts. For example, Unknown to Failure gives true and Failure to Failure
        /// gives false.
        /// </summary>
        private bool HealthStatusIsDifferent(HealthCheckResultType newHealthCheckResult, HealthCheckResultType oldHealthCheckResult)
        {
            if (oldHealthCheckResult.Equals(HealthCheckResultType.Unknown) && !newHealthCheckResult.Equals(HealthCheckResultType.Unknown))
            {
                return true;
            }
            return !newHealthCheckResult.Equals(oldHealthCheckResult);
        }

        /// <summary>
        /// Grades RTT against two thresholds: at or under MaximumHealthRoundTripTimeMillis gives
        /// Success, at or under MaximumWarningRoundTripTimeMillis gives Warning, and above that
        /// gives Failure with a metric of 1. A failed UDP probe gives Unavailable, also emits the
        /// metric and leaves the summary's RoundTripTime text unchanged. An Unknown UDP result
        /// still grades the given RTT.
        /// </summary>
        private HealthCheckResultType IsRoundTripTimeHealthy(int roundTripTime, HealthCheckResultType canConnectUdp)
        {
            if (canConnectUdp.Equals(HealthCheckResultType.Failure))
            {
                Services.Metrics.Metric.Emit(
                    Operation.HealthCheck,
                    MetricName.HcRtt,
                    1);
                return HealthCheckResultType.Unavailable;
            }
            bool isHealthy = roundTripTime <= MaximumHealthRoundTripTimeMillis;
            this._healthCheckSummary.RoundTripTime = roundTripTime.ToString();
            if (isHealthy)
            {
                return HealthCheckResultType.Success;
            }
            if (roundTripTime <= MaximumWarningRoundTripTimeMillis)
            {
                return HealthCheckResultType.Warning;
            }
            Metric.Emit(
                Operation.HealthCheck,
                MetricName.HcRtt,
                1);
            return HealthCheckResultType.Failure;
        }

        /// <summary>
        /// async void timer callback: an exception from the worker is caught and logged here.
        /// </summary>
        private async void RunHealthChecks(object state)
        {
            try
            {
                // Keeps the previous region when settings return null.
                Region = _settingsInteractor.GetCurrentRegion() ?? Region;
                HealthCheckResultType hcr;
                if (this._stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming])
                {
                    IsStreaming = true;
                    // Publishing before the pass lets subscribers see IsStreaming change without
                    // waiting for the probe.
                    UpdateUIHealthCheckChanged();
                    hcr = await StreamingHealthChecksPass().ConfigureAwait(false);
                }
                else
                {
                    IsStreaming = false;
                    hcr = await NonStreamingHealthChecksPass().ConfigureAwait(false);
                }

                // The pass result becomes the General status, which UpdateMenuIcon maps to an
                // icon.
                ProcessHealthCheckResult(hcr, HealthCheckName.General);
                // Emit unhealthy=0 if success, unhealthy=1 otherwise
                Metric.Emit(
                    Operation.HealthCheck,
                    MetricName.HcUnhealthy,
                    hcr.Equals(HealthCheckResultType.Success) ? 0 : 1);
            }
            catch (Exception ex)
            {
                Log.Error($"Running health checks failed: {ex.Message}");
            }
        }

        /// <summary>
        /// While streaming, only the round-trip check runs.
        /// </summary>
        private async Task<HealthCheckResultType> StreamingHealthChecksPass()
        {
            HealthCheckResultType canUdpConnect = HealthCheckResultType.Unknown;
            int roundTripTime;
            _healthCheckSummary.SetTurnedOffHealthChecksToStatus(HealthCheckName.RoundTripTime, HealthCheckResultType.Unknown);
            // A nonzero in-session RTT comes from the protocol adapter, so no separate UDP probe
            // is sent during the session.
            if (_insessionRTT != 0)
            {
                roundTripTime = _insessionRTT;
                canUdpConnect = HealthCheckResultType.Success; // in session can udp connect is turned off, so just set to success.
            }
            else
            {
                (canUdpConnect, roundTripTime) = await _healthCheckWorker.CanUdpConnectAsync(Region).ConfigureAwait(false);
            }
            HealthCheckResultType hcr = IsRoundTripTimeHealthy(roundTripTime, canUdpConnect);
            ProcessHealthCheckResult(hcr, HealthCheckName.RoundTripTime);
            return hcr;
        }

        /// <summary>
        /// Perform health checks when Workspaces is not streaming. If the network check fails,
        /// we will not attempt to perform the internet and workspaces checks.
        /// If the internet check fails, we will not attempt to perform the workspaces checks.
        /// </summary>
        /// <returns>HealthCheckResult</returns>
        private async Task<HealthCheckResultType> NonStreamingHealthChecksPass()
        {
            HealthCheckResultType internetChecksResult = await InternetChecksPass().ConfigureAwait(false);
            // Any result other than Success, including Warning from the internet check, takes the
            // failure path below.
            if (internetChecksResult.Equals(HealthCheckResultType.Success))
            {
                return await InternetDependentChecksPass().ConfigureAwait(false);
            }
            // Marks the checks dependent on WorkSpaces as Unavailable, then publishes, so they
            // show even when ProcessHealthCheckResult saw no change.
            _healthCheckSummary.SetDependentChecksToStatus(HealthCheckName.WorkSpaces, HealthCheckResultType.Unavailable);
            UpdateUIHealthCheckChanged();
            return HealthCheckResultType.Failure;
        }

        private async Task<HealthCheckResultType> InternetChecksPass()
        {
            HealthCheckResultType hcr = this._healthCheckWorker.CanNetworkConnect();
            ProcessHealthCheckResult(hcr, HealthCheckName.Network);
            // Without a network the internet probe is skipped and its dependents are set to
            // Unavailable; the caller then publishes them.
            if (!hcr.Equals(HealthCheckResultType.Success))
            {
                _healthCheckSummary.SetDependentChecksToStatus(HealthCheckName.Internet, HealthCheckResultType.Unavailable);
                return HealthCheckResultType.Failure;
            }

            hcr = await _healthCheckWorker.CanInternetConnectAsync(Region).ConfigureAwait(false);
            ProcessHealthCheckResult(hcr, HealthCheckName.Internet);
            return hcr;
        }

        /// <summary>
        /// Runs all four probes in order whatever the earlier results were. The return value is
        /// graded over the whole summary, not just these four results.
        /// </summary>
        private async Task<HealthCheckResultType> InternetDependentChecksPass()
        {
            HealthCheckResultType hcr = await this._healthCheckWorker.CanWorkSpacesConnectAsync(Region).ConfigureAwait(false);
            ProcessHealthCheckResult(hcr, HealthCheckName.WorkSpaces);
            hcr = await _healthCheckWorker.CanTcpConnectAsync(Region).ConfigureAwait(false);
            ProcessHealthCheckResult(hcr, HealthCheckName.Tcp);
            (HealthCheckResultType canUdpConnect, int roundTripTime) = await _healthCheckWorker.CanUdpConnectAsync(Region).ConfigureAwait(false);
            ProcessHealthCheckResult(canUdpConnect, HealthCheckName.Udp);
            hcr = IsRoundTripTimeHealthy(roundTripTime, canUdpConnect);
            ProcessHealthCheckResult(hcr, HealthCheckName.RoundTripTime);
            return AllHealthStatusesHealthy();
        }

        /// <summary>
        /// Returns the first Failure or Warning in the summary's order, so order decides: [Success,
        /// Warning, Failure] gives Warning. Unknown and Unavailable do not lower the result, so
        /// [Unavailable, Success] gives Success.
        /// </summary>
        private HealthCheckResultType AllHealthStatusesHealthy()
        {
            var allChecks = _healthCheckSummary.GetAllStatusesExceptForGeneral();
            foreach (HealthCheckResultType result in allChecks)
            {
                if (result.Equals(HealthCheckResultType.Failure))
                {
                    return HealthCheckResultType.Failure;
                }
                if (result.Equals(HealthCheckResultType.Warning))
                {
                    return HealthCheckResultType.Warning;
                }
            }
            return HealthCheckResultType.Success;
        }

        /// <summary>
        /// Writes and publishes only on a change, so an unchanged result raises no event.
        /// </summary>
        private void ProcessHealthCheckResult(HealthCheckResultType healthCheckResultType, HealthCheckName healthCheckName)
        {
            if (HealthStatusIsDifferent(healthCheckResultType, _healthCheckSummary.GetStatus(healthCheckName)))
            {
                _healthCheckSummary.SetStatus(healthCheckName, healthCheckResultType);
                UpdateUIHealthCheckChanged();
            }
        }

        /// <summary>
        /// Updates the region, streaming and authentication fields on the shared summary just
        /// before raising the event, so they are current even when only one check changed.
        /// </summary>
        private void UpdateUIHealthCheckChanged()
        {
            if (IsMonitoring)
            {
                _healthCheckSummary.LocalizedRegion = Region.LocalizedRegionName; // Update Region details
                _healthCheckSummary.IsStreaming = IsStreaming; // Update Streaming Details
                _healthCheckSummary.IsAuthenticated = _stateManager.WorkspaceAppStates[WorkspaceAppState.Authenticated]; // Update Authentication Details
                HealthCheckStatusEventArgs healthCheckStatusEventArgs = new HealthCheckStatusEventArgs()
                {
                    CurrentHealthCheckStatusSummary = _healthCheckSummary
                };
                OnOverallNetworkConnectionStatusChanged(healthCheckStatusEventArgs);
                // The event is raised before the icon is chosen, so handlers still see the
                // previous PathToGeneralHealthIcon.
                UpdateMenuIcon();
            }
        }

        /// <summary>
        /// Updates the icon path for the Session menu item based on the HealthCheck state.
        /// </summary>
        private void UpdateMenuIcon()
        {
            // NOTE: The HealthCheckSummary's icon path should be updated before calling
            // the presentation hook to change the icon statue in main menu (netowkr dialog).
            switch (_healthCheckSummary.GetStatus(HealthCheckName.General))
            {
                case HealthCheckResultType.Success:
                    _healthCheckSummary.PathToGeneralHealthIcon = NetworkIconPathSuccess;
                    break;

                case HealthCheckResultType.Failure:
                    _healthCheckSummary.PathToGeneralHealthIcon = NetworkIconPathFailure;
                    break;

                case HealthCheckResultType.Warning:
                    _healthCheckSummary.PathToGeneralHealthIcon = NetworkIconPathWarning;
                    break;

                // Unknown keeps the previous icon path. The Unknown icon is used only for other
                // values, such as Unavailable, and as the initial path.
                case HealthCheckResultType.Unknown:
                    break;

                default:
                    _healthCheckSummary.PathToGeneralHealthIcon = NetworkIconPathUnknown;
                    break;
            }

            // Sent on every call, even when the path is unchanged.
            _menuInteractor.UpdateMenuIcon(MenuIdentifier.NETWORK_DIALOG, _healthCheckSummary.PathToGeneralHealthIcon);
        }

        /// <summary>
        /// Gets the in session status for network.
        /// The healthcheck cannot be run while in a session.
        /// It will return whether round trip time is healthy and the round trip time.
        /// </summary>
        /// <returns>Interval latency.</returns>
        public async Task<(HealthCheckResultType, int)> GetInSessionHealthCheckStatus()
        {
            // get measure of in session rtt depending on whether UDP has been configured
            HealthCheckResultType canUdpConnect = HealthCheckResultType.Unknown;
            int roundTripTime;

            if (_insessionRTT != 0)
            {
                roundTripTime = _insessionRTT;
                canUdpConnect = HealthCheckResultType.Success; // in session can udp connect is turned off, so just set to success.
            }
            else
            {
                (canUdpConnect, roundTripTime) = await _healthCheckWorker.CanUdpConnectAsync(Region).ConfigureAwait(false);
            }

            // Through IsRoundTripTimeHealthy this also writes the RTT into the shared summary and
            // may emit the RTT metric.
            return (IsRoundTripTimeHealthy(roundTripTime, canUdpConnect), roundTripTime);
        }

        private string CreateNetworkIconPathFailure()
        {
            // Each path joins a backslash-separated relative part to the device assets directory.
            return Path.Combine(_device.AssetsDirectory, @"icon\Network_No.png");
        }

        private string CreateNetworkIconPathSuccess()
        {
            return Path.Combine(_device.AssetsDirectory, @"icon\Network_Good.png");
        }

        private string CreateNetworkIconPathUnknown()
        {
            return Path.Combine(_device.AssetsDirectory, @"icon\Network_Connecting.png");
        }

        private string CreateNetworkIconPathWarning()
        {
            return Path.Combine(_device.AssetsDirectory, @"icon\Network_Warning.png");
        }
    }
}
