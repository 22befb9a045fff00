/*
 * Runs one PCoIP session through the native SDK wrapper and keeps the window manager in step with
 * it. Initialize sets up SDK logging. It then starts the SDK on the main thread, registers the
 * callbacks and connects to the host described by the resource from SetResource, so SetResource
 * has to be called first. When the SDK reports CONNECTED, the adapter sends the window manager's
 * topology. The SDK reports display layouts through TopologyCallback, which resizes each window
 * and hands its buffer over, and each later buffer update repaints one rectangle of one window.
 * Input calls go straight to the SDK, and flags shared by the callbacks and the south-bound calls
 * keep a user disconnect, a shutdown and a host disconnect apart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Binding.Droid.PCoIP
{
    /// <summary>
    /// The PCoIP session logic the Linux (013) and Windows (008) adapters share over this binding: SDK
    /// callbacks ("north bound") arrive on native threads and are moved to the window manager's main thread
    /// before they touch windows; calls into the SDK ("south bound") send the topology, keyboard and mouse
    /// input. The session windows' frame buffers are handed to the SDK after each topology change. A platform
    /// adds its own callbacks (RegisterPlatformCallbacks) and readies a window's buffer (PrepareImageBuffer).
    /// </summary>
    public abstract class PcoipProtocolAdapterBase : IProtocolAdapter, ISessionMetricsAdapter
    {
        /// <summary>
        /// Read only inside Initialize's main-thread action to fill the connect target, so
        /// SetResource must come before that action runs; a null resource throws there.
        /// </summary>
        private PreparedResource _resource;
        /// <summary>
        /// Optional: Initialize starts it after the connect call and DisconnectSession stops it;
        /// when none is set, both steps are skipped.
        /// </summary>
        private IInSessionMetricTracker _inSessionMetricTracker;
        private readonly IWindowManager _windowManager;
        private readonly IDevice _device;
        /// <summary>
        /// Fed from the SDK's threads (TopologyCallback stores the latest topologies and
        /// PcoipBufferUpdateCallback counts frames) and read by GetTopologySize and GetFPS.
        /// </summary>
        private readonly ProtocolMetricsCalculator _protocolMetricCalculator = new ProtocolMetricsCalculator();
        /// <summary>
        /// Set by SetKeyboardStateUpdatedCallback and cleared by DisconnectSession, after which
        /// host lock key reports go nowhere.
        /// </summary>
        private Action<LockKeyStates> _updateWorkspaceLockKeyStatesAction;

        /// <summary>
        /// True from just before the connect call until DisconnectSession clears it, so only the
        /// first DisconnectSession after an Initialize calls the SDK's disconnect.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Written only on the main thread by the connection callback; RequestTopology does nothing
        /// while it is false.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Written through ShuttingDown; while true, connection state changes are ignored entirely,
        /// including reconnect mode and closing the session.
        /// </summary>
        private bool _isShuttingDown;
        /// <summary>
        /// Set by DisconnectSession and never cleared in this class, so a DISCONNECTED reported
        /// after it leaves CloseInSession uncalled.
        /// </summary>
        private bool _isDisconnected;
        /// <summary>
        /// Never cleared in this class, so the streaming success metric and OnStreamingStarted fire
        /// once per adapter, on the first buffer update.
        /// </summary>
        private bool _streamingSuccess;

        // Kept in fields so they stay alive while the native library holds pointers to them.
        private readonly CsCallback_pcoip_client_connection_state_callback _connectionCallback;
        private readonly CsCallback_pcoip_client_display_topology_callback2 _topologyCallback;
        /// <summary>
        /// Unlike the other three, this one is not registered once; it is passed with every
        /// display_buffer_set call in TopologyCallback.
        /// </summary>
        private readonly CsCallback_pcoip_client_display_buffer_set _displayBufferUpdate;
        private readonly CsCallback_pcoip_client_keyboard_state_callback _keyboardStateCallback;

        public int MaxNumberOfScreens => 4;
        public IAVPlugin AVPlugin => null;
        public string Name => "Pcoip";
        public bool SafeTerminateAfterExit => true;
        public string ConnectionType => "PCoIP";
        /// <summary>
        /// Write-only; only PcoipClientConnectionCallback reads the flag.
        /// </summary>
        public bool ShuttingDown { set => _isShuttingDown = value; }

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        /// <summary>
        /// Raised only by RoundTripTimeLatency, and only when the SDK returns a value.
        /// </summary>
        public event EventHandler<int> RTTUpdated;

        /// <summary>
        /// The delegates are made once here, before any registration, so the same instances the
        /// native side holds stay referenced for the adapter's whole life.
        /// </summary>
        protected PcoipProtocolAdapterBase(IWindowManager windowManager, IDevice device)
        {
            _connectionCallback = PcoipClientConnectionCallback;
            _topologyCallback = TopologyCallback;
            _displayBufferUpdate = PcoipBufferUpdateCallback;
            _keyboardStateCallback = KeyboardStateCallback;
            _windowManager = windowManager;
            _device = device;
        }

        public void SetResource(PreparedResource resource)
        {
            _resource = resource;
        }

        public void SetMetricsTracker(IInSessionMetricTracker inSessionMetricTracker)
        {
            _inSessionMetricTracker = inSessionMetricTracker;
        }

        /// <summary>
        /// Logging is set up on the calling thread; the rest runs inside ExecuteOnMainThread in a
        /// fixed order: SDK init, the base registrations, the platform's registrations, then
        /// connect, so every callback is in place before the SDK can report anything.
        /// </summary>
        public void Initialize()
        {
            SetupPcoipLogging();
            _windowManager.ExecuteOnMainThread(() =>
            {
                var initData = new PcoipClientInitData { feature_flags = 0, usb_whiteblack_list_filename = "" };
                PcoipCoreWrapper.pcoip_client_init(initData);

                // Registered before connecting, so no early state is missed.
                PcoipCoreWrapper.pcoip_client_connection_state_callback_register(_connectionCallback, IntPtr.Zero);
                PcoipCoreWrapper.pcoip_client_display_topology_callback_register(_topologyCallback, IntPtr.Zero);
                PcoipCoreWrapper.pcoip_client_keyboard_state_callback_register(_keyboardStateCallback, IntPtr.Zero);
                RegisterPlatformCallbacks();

                // The port is turned into text for the SDK's string field; the other values come
                // from the resource unchanged.
                var target = new sPCOIP_CLIENT_TARGET
                {
                    connect_tag = _resource.ConnectionTag,
                    hostname = "testhostname.example",
                    ip_addr = _resource.Ip,
                    port = _resource.Port.ToString(),
                    session_id = _resource.SessionId,
                    sni = _resource.Sni
                };
                // Neither alternative targets nor a gateway ticket are offered: both structures go
                // out with valid = 0.
                var altTargets = new sPCOIP_CLIENT_ALT_TARGETS { num_alt_targets = 0, valid = 0 };
                var ticket = new sPCOIP_CLIENT_GATEWAY_TICKET { valid = 0, create_time = "", expiry_time = "", data = "" };

                // Set before connecting, so DisconnectSession can end a session that is still coming up.
                _isInitialized = true;
                PcoipCoreWrapper.pcoip_client_connect(target, altTargets, ticket, 1);
                // Started only after the connect call returns, and only if a tracker was set.
                _inSessionMetricTracker?.Start();
            });
        }

        #region pcoip callbacks (north bound)
        /// <summary>
        /// Runs on the SDK's thread and calls the sync handler there, without moving to the main
        /// thread. The native state is mapped twice: first from the pointer to the SDK struct, then
        /// from that struct to LockKeyStates.
        /// </summary>
        private void KeyboardStateCallback(IntPtr kbdState, IntPtr userArg)
        {
            // The host's lock keys reach the keyboard sync handler only when the SDK marks them valid.
            var pcoipKeyboardState = PcoipKeyboardStateMapper.MapFrom(kbdState);
            if (pcoipKeyboardState.locks_is_valid == 1)
            {
                _updateWorkspaceLockKeyStatesAction?.Invoke(PcoipKeyboardStateMapper.MapFrom(pcoipKeyboardState));
            }
        }

        private void PcoipClientConnectionCallback(PCoIPClientConnectState state, ePCOIP_DISCONNECT_CAUSE cause, PCoIPAuth authState, IntPtr userArg)
        {
            // Checked on the SDK's thread before anything is logged or queued, so during shutdown
            // no state change reaches the window manager.
            if (_isShuttingDown)
            {
                return;
            }

            Log.Debug($"PcoipClientConnectionCallback Connection Changed to {state} with {cause}");
            // Example: RECONNECTING calls BeginReconnectSession; a following CONNECTED calls
            // EndReconnectSession, sets _isConnected and sends the topology.
            _windowManager.ExecuteOnMainThread(() =>
            {
                if (state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECTING ||
                    state == PCoIPClientConnectState.PCOIP_CLIENT_RECONNECTING)
                {
                    _windowManager.BeginReconnectSession();
                }
                else
                {
                    // Every state other than connecting and reconnecting ends reconnect mode,
                    // DISCONNECTED included, before the CONNECTED and DISCONNECTED handling below.
                    _windowManager.EndReconnectSession();
                }

                if (state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECTED)
                {
                    _isConnected = true;
                    // Called after _isConnected is set; in the other order, RequestTopology would
                    // return without sending.
                    RequestTopology();
                }
                else if (state == PCoIPClientConnectState.PCOIP_CLIENT_DISCONNECTED)
                {
                    _isConnected = false;
                    // After a disconnect the user asked for, the SDK's own DISCONNECTED does not close the
                    // session a second time.
                    if (!_isDisconnected)
                    {
                        // The SDK's cause is passed as its enum name, alongside the
                        // protocol-initiated reason.
                        _windowManager.CloseInSession(DisconnectReason.ProtocolInitiated, cause.ToString());
                    }
                }
            });
        }

        private void TopologyCallback(uint numDisplays, IntPtr topologyPointer, IntPtr userArg)
        {
            // The native array becomes a managed list here, on the SDK's thread, and only that
            // list crosses to the main thread; the same list is kept for the metrics.
            var topologies = DroidTopologyCallbackMapper.MapPointerToTopologies(numDisplays, topologyPointer);
            _protocolMetricCalculator.LatestTopology = topologies;
            _windowManager.ExecuteOnMainThread(() =>
            {
                // The windows are reordered to match the topology first, so index i below refers
                // to the same display as topologies[i].
                _windowManager.RealignWindowOrderBasedOnRetrievedTopologies(topologies);
                for (int index = 0; index < topologies.Count; index++)
                {
                    var area = topologies[index].ScreenArea;
                    Log.Info($"TopologyCallback Called Display[{index}] {area}");
                    // For each display, in order: the SDK drops its old buffer, the window takes
                    // the new size, the platform readies the buffer, and only then is the buffer
                    // handed back with width, height and rotation. Example: a 1920x1080 display at
                    // index 1 gives window 1 a view of Rectangle(0, 0, 1920, 1080).
                    PcoipCoreWrapper.pcoip_client_display_buffer_clear(index);
                    _windowManager.SetAgentPerceivedWindowDimension(index, area);
                    _windowManager.UpdateWindowViewSize(index, new Rectangle(0, 0, area.Width, area.Height));
                    PrepareImageBuffer(index);
                    PcoipCoreWrapper.pcoip_client_display_buffer_set(index, _windowManager.GetImageBuffer(index), area.Width, area.Height,
                        DroidTopologyCallbackMapper.MapRotationToPcoipRotation(topologies[index].Rotation), _displayBufferUpdate, IntPtr.Zero);
                }
            });
        }

        /// <summary>
        /// Runs on the SDK's thread once per updated rectangle. Example: displayId 1 with x 10, y
        /// 20, w 100, h 50 counts a frame for display 1 and queues RefreshScreen(1, Rectangle(10,
        /// 20, 100, 50)) on the main thread.
        /// </summary>
        private void PcoipBufferUpdateCallback(int displayId, int x, int y, int w, int h, IntPtr userArg)
        {
            if (!_streamingSuccess)
            {
                Log.Info("PCoIP Workspace StreamingSuccess");
                Metric.Emit(Operation.Streaming, MetricResult.Success);
                _streamingSuccess = true;
                // Called on the SDK's thread, not through ExecuteOnMainThread.
                _windowManager.OnStreamingStarted();
            }

            _protocolMetricCalculator.NewFrameRefresh(displayId);
            _windowManager.ExecuteOnMainThread(() => _windowManager.RefreshScreen(displayId, new Rectangle(x, y, w, h)));
        }

        /// <summary>
        /// Registers the SDK callbacks a platform adds; called after the connection state and topology
        /// callbacks, before connecting.
        /// </summary>
        protected virtual void RegisterPlatformCallbacks()
        {
        }

        /// <summary>
        /// Readies a window's buffer, after UpdateWindowViewSize and before the SDK is handed it.
        /// </summary>
        protected virtual void PrepareImageBuffer(int index)
        {
        }
        #endregion

        #region calls into the sdk (south bound)
        public void RequestTopology()
        {
            // Dropped until the SDK reports CONNECTED.
            if (!_isConnected)
            {
                return;
            }

            // The count, the mapped settings and the main index all come from this one list, so
            // they describe the same displays.
            var topologies = _windowManager.GetProtocolTopologies();
            var displaySettings = DroidTopologyCallbackMapper.MapTopologiesToPcoip(topologies);
            // The main display is the one at the origin. Example: displays at (-1920, 0) and (0,
            // 0) give 1; with none at the origin, FindIndex returns -1 and Math.Max turns it into
            // 0.
            var mainDisplay = Math.Max(0, topologies.FindIndex(t => t.ScreenArea.X == 0 && t.ScreenArea.Y == 0));
            PcoipCoreWrapper.pcoip_client_display_topology_request((uint)topologies.Count, displaySettings, (uint)mainDisplay,
                PCoIPClientDesktopMode.PCOIP_MODE_RESOLUTION_NEGOTIATION);
        }

        /// <summary>
        /// Example: scan code 0x48 with isExtended true is sent as 0x0148.
        /// </summary>
        public void ScanCodeDown(uint scancode, bool isExtended)
        {
            // Extended scan codes are sent with 0x0100 added; key state 1 is down, 0 is up.
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(isExtended ? scancode + 0x0100 : scancode, 1);
        }

        public void ScanCodeUp(uint scancode, bool isExtended)
        {
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(isExtended ? scancode + 0x0100 : scancode, 0);
        }

        public void VirtualKeyCodeDown(int keycode)
        {
            // Virtual key codes are only logged; nothing reaches the SDK.
            Log.Info("A keycode Down was sent to PCoIP, which is not supported");
        }

        public void VirtualKeyCodeUp(int keycode)
        {
            Log.Info("A keycode Up was sent to PCoIP, which is not supported");
        }

        public void UnicodeDown(char unicodeCharacter)
        {
            // Uses the same send call as scan codes, with the character as the code, passing 3
            // here and 2 in UnicodeUp.
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(unicodeCharacter, 3);
        }

        public void UnicodeUp(char unicodeCharacter)
        {
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(unicodeCharacter, 2);
        }

        /// <summary>
        /// Always reports success, without telling the SDK anything.
        /// </summary>
        public bool SetKeyboardLanguage(string language) => true;

        /// <summary>
        /// x and y are in the agent's pixels of the window (the window's origin is the top left, as the host's);
        /// the SDK takes them scaled to 0..65535 across the bounding rectangle of all displays.
        /// </summary>
        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect,
            MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged)
        {
            // A window rectangle with zero or negative size sends nothing.
            if (agentPerceivedRect.Width <= 0 || agentPerceivedRect.Height <= 0)
            {
                return;
            }

            var bounds = _windowManager.GetBoundingRectangle();
            // The point is shifted by the window's offset into the all-display space, clamped to
            // the last pixel inside the bounds, then scaled so the first pixel maps to 0 and the
            // last to 65535. Example: bounds 3840x1080 at (0, 0), window at X 1920, x 960, y 540:
            // 2880 * 65535 / 3839 gives 49164 and 540 * 65535 / 1079 gives 32797.
            var clampedX = Math.Clamp(agentPerceivedRect.X + x, bounds.Left, bounds.Right - 1);
            var clampedY = Math.Clamp(agentPerceivedRect.Y + y, bounds.Top, bounds.Bottom - 1);
            // Math.Max stops bounds one pixel wide or high from dividing by zero.
            var protocolX = (int)((clampedX - bounds.X) * 65535d / Math.Max(1, bounds.Width - 1));
            var protocolY = (int)((clampedY - bounds.Y) * 65535d / Math.Max(1, bounds.Height - 1));

            // Button bits: left 1, middle 2, right 4.
            uint buttons = 0;
            if (mouseButtonPressedState.LeftPressed)
            {
                // Example: left and right held together give 1 + 4 = 5.
                buttons += 1;
            }
            if (mouseButtonPressedState.MiddlePressed)
            {
                buttons += 2;
            }
            if (mouseButtonPressedState.RightPressed)
            {
                buttons += 4;
            }

            // The wheel value's sign is flipped before it is sent.
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(protocolX, protocolY, -mouseButtonPressedState.MouseWheelChangedY, buttons);
        }

        /// <summary>
        /// A move takes the same path, with MouseButtonChanged.None and the buttons still held.
        /// </summary>
        public void SendMouseMoveEvent(int x, int y, Rectangle frame, MouseButtonPressedState currentState)
        {
            SendMouseEvent(x, y, frame, currentState, MouseButtonChanged.None);
        }

        public Task DisconnectSession()
        {
            // Set first, so the SDK's DISCONNECTED that follows is not taken as the host ending the session.
            _isDisconnected = true;
            // After the first call this guard makes the method do nothing but set the flag again;
            // the returned task is already complete because all the work is synchronous.
            if (_isInitialized)
            {
                _isInitialized = false;
                // Cleared before the SDK disconnect, so lock key reports arriving during it are
                // dropped.
                _updateWorkspaceLockKeyStatesAction = null;
                PcoipCoreWrapper.pcoip_client_disconnect();
                _inSessionMetricTracker?.Stop();
            }
            return Task.CompletedTask;
        }

        public void CleanupResourcesForWindow(int index)
        {
            // Only tells the SDK to drop this display index's buffer; the window itself is left
            // alone.
            PcoipCoreWrapper.pcoip_client_display_buffer_clear(index);
        }

        /// <summary>
        /// Nothing is left to shut down: DisconnectSession already ended the session.
        /// </summary>
        public void ShutDown()
        {
        }

        public AutoReconnectState GetAutoReconnectState() => null;

        /// <summary>
        /// Topologies are returned unchanged.
        /// </summary>
        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies) => topologies;
        #endregion

        private void SetupPcoipLogging()
        {
            try
            {
                // A new Guid each call gives every session its own log file name.
                var logFileName = $"{Protocols.Pcoip}_{Guid.NewGuid()}";
                // AppDataFolder is joined without adding a separator, so it must end with one.
                var logFolder = $"{_device.AppDataFolder}logs{Path.DirectorySeparatorChar}pcoip";
                Log.Debug($"PCoIP Log File Location: {logFolder}{Path.DirectorySeparatorChar}{logFileName}.log");

                // Verbose passes no file name or folder and the LOG level; any other level writes
                // to the pcoip folder at INFO.
                if (Log.GetProtocolLogLevel() == ProtocolLogLevel.Verbose)
                {
                    PcoipCoreWrapper.pcoip_client_log_init(null, null, PCoIPEventLevel.PCOIP_EVENT_LEVEL_LOG);
                }
                else
                {
                    PcoipCoreWrapper.pcoip_client_log_init(logFileName, logFolder, PCoIPEventLevel.PCOIP_EVENT_LEVEL_INFO);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so Initialize goes on without SDK
                // logging.
                Log.Info("Unable to create folder for pcoip logging", e);
            }
        }

        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action)
        {
            _updateWorkspaceLockKeyStatesAction = action;
        }

        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates)
        {
            // If either state is missing, nothing is sent. Example: new CapsLock on and existing
            // off sends one press and release of 0x3A; a matching Num Lock and Scroll Lock send
            // nothing.
            if (newLockKeyStates == null || existingLockKeyStates == null)
            {
                return;
            }

            // Scan codes of Caps Lock, Num Lock and Scroll Lock.
            SyncLockKey(0x3A, newLockKeyStates.CapsLock, existingLockKeyStates.CapsLock);
            SyncLockKey(0x45, newLockKeyStates.NumLock, existingLockKeyStates.NumLock);
            SyncLockKey(0x46, newLockKeyStates.ScrollLock, existingLockKeyStates.ScrollLock);
        }

        private void SyncLockKey(uint scanCode, bool toState, bool fromState)
        {
            // Lock keys toggle, so a press and release is sent only when the states differ.
            if (toState == fromState)
            {
                return;
            }

            ScanCodeDown(scanCode, false);
            ScanCodeUp(scanCode, false);
        }

        public bool IsSsigCompleted(out long latency)
        {
            // IsSsigCompleted and IsStreaming both read the named stat through RetrievePcoipMetric
            // and return false while the SDK has no value.
            return RetrievePcoipMetric(PCoIPClientStatU32DataEnum._PCOIP_CLIENT_STAT_U32_SSIG_COMPLETE_LATENCY, out latency);
        }

        public bool IsStreaming(out long latency)
        {
            return RetrievePcoipMetric(PCoIPClientStatU32DataEnum._PCOIP_CLIENT_STAT_U32_STREAMING_READY_LATENCY, out latency);
        }

        /// <summary>
        /// Returns 0 when the SDK has no value, and raises RTTUpdated only on success, casting the
        /// value to int.
        /// </summary>
        public long RoundTripTimeLatency()
        {
            if (!RetrievePcoipMetric(PCoIPClientStatU32DataEnum._PCOIP_CLIENT_STAT_U32_ROUND_TRIP_LATENCY, out var latency))
            {
                return 0;
            }

            RTTUpdated?.Invoke(this, (int)latency);
            return latency;
        }

        public long GetTopologySize() => _protocolMetricCalculator.TopologiesSize;

        public long GetFPS() => _protocolMetricCalculator.CalculateFPS();

        /// <summary>
        /// A native unsigned int is allocated, filled by the stats call and freed on every path; a
        /// nonzero return means the value was written. Example: a call returning 1 with 35 written
        /// gives latency 35 and true; a zero return leaves latency 0.
        /// </summary>
        private bool RetrievePcoipMetric(PCoIPClientStatU32DataEnum operation, out long latency)
        {
            latency = 0;
            var dataPointer = PcoipCoreWrapper.new_unsigned_intp();
            var retrieved = PcoipCoreWrapper.pcoip_client_session_stats_get(operation, dataPointer) != 0;
            if (retrieved)
            {
                // The uint is read from the address behind the SWIG pointer and widened to long.
                latency = Marshal.PtrToStructure<uint>(SWIGTYPE_p_unsigned_int.getCPtr(dataPointer).Handle);
            }
            PcoipCoreWrapper.delete_unsigned_intp(dataPointer);
            return retrieved;
        }
    }
}
