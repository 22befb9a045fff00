/*
 * Runs a remote desktop session through the PCoIP client library and connects it to the macOS
 * windows. SetResource and SetMetricsTracker must supply the session target and metrics tracker
 * first. Initialize then sets up logging and, on the main thread, initializes the library,
 * registers the native callbacks and connects. The library reports connection state, display
 * topology, frame updates, cursor changes and keyboard lock state through those callbacks, which
 * pass window and cursor work to the window manager's main thread. Keyboard and mouse input go the
 * other way as scancodes and absolute coordinates. DisconnectSession followed by ShutDown ends the
 * session and then the library.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using WorkSpacesClient.Binding.macOS.PCoIP;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.InSession.Keyboard;
using WorkSpacesClient.macOS.InSession.Mouse;
using MouseAdapter = WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
namespace WorkSpacesClient.macOS.InSession.ProtocolAdapter
{
    public class PcoipProtocolAdapter : IProtocolAdapter, IKeyboardEventProtocolAdapter, IMouseEventProtocolAdapter, IProtocolSettingsAdapter, ISetupProtocolAdapter, ITopologyUpdateProtocolAdapter, IKeyboardLockKeySyncAdapter, ISessionMetricsAdapter
    {
        /// <summary>
        /// Session target (tag, address, port, session id, SNI) read by SetupPcoipLogging and
        /// InitializeConnection; it must be set through SetResource before Initialize.
        /// </summary>
        private PreparedResource _provisionPcoipSessionResponse;
        private IMacOsWindowManager _windowManager;
        private readonly IDevice _device;
        private IInSessionMetricTracker _inSessionMetricTracker;
        /// <summary>
        /// Set inside InitializeConnection just before connecting; DisconnectSession disconnects
        /// only while it is true and then clears it, so a second disconnect does nothing.
        /// </summary>
        private Boolean _isInitialized;
        /// <summary>
        /// Set only by the connection state callback; RequestTopology does nothing until it is
        /// true.
        /// </summary>
        private Boolean _isConnected;
        /// <summary>
        /// Written only through ShuttingDown; while true, connection state changes from the library
        /// are ignored.
        /// </summary>
        private Boolean _isShuttingDown;
        private bool _isReconnecting;
        private bool _isFullScreen;
        /// <summary>
        /// Set by DisconnectSession; ShutDown exits the library only after this is set.
        /// </summary>
        private bool _isDisconnected;
        /// <summary>
        /// Lets PcoipBufferUpdateCallback emit the streaming success metric once, on the first
        /// frame update only.
        /// </summary>
        private bool _streamingSuccess;
        /// <summary>
        /// Receives lock key states from KeyboardStateCallback; DisconnectSession sets it to null,
        /// so later keyboard state updates are dropped.
        /// </summary>
        private Action<LockKeyStates> _updateWorkspaceLockKeyStatesAction;
        /// <summary>
        /// Collects the latest topology and per-display frame refreshes, from which GetTopologySize
        /// and GetFPS are computed.
        /// </summary>
        private readonly ProtocolMetricsCalculator _protocolMetricCalculator = new ProtocolMetricsCalculator();

        /// <summary>
        /// The delegates passed to native code are kept in fields so they stay referenced for as
        /// long as the adapter lives; a delegate held only by native code can be collected by the
        /// garbage collector while the library still calls it.
        /// </summary>
        private CsCallback_pcoip_client_connection_state_callback connectionStateCallback;
        private CsCallback_pcoip_client_display_topology_callback2 topologyCallback;
        private CsCallback_pcoip_client_display_buffer_set displayBufferUpdate;
        private CsCallback_pcoip_client_cursor_callback cursorCallback;
        private CsCallback_pcoip_client_keyboard_state_callback _keyboardStateCallback;

        private const String vendorToken = "<VENDOR_TOKEN>";

        public bool SafeTerminateAfterExit => false;
        public int MaxNumberOfScreens => 4;
        public IAVPlugin AVPlugin => null;
        public String Name => "Pcoip";
        public string ConnectionType => "";

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        public event EventHandler<int> RTTUpdated;

        /// <summary>
        /// Write-only; the owner sets it before tearing down so late connection callbacks cannot
        /// reopen reconnect UI or close the session again.
        /// </summary>
        public bool ShuttingDown
        {
            set => _isShuttingDown = value;
        }

        /// <summary>
        /// Builds each native callback delegate once, so the same instances are registered during
        /// initialization and for every display buffer.
        /// </summary>
        public PcoipProtocolAdapter(IMacOsWindowManager wManager, IDevice device)
        {
            connectionStateCallback = new CsCallback_pcoip_client_connection_state_callback(PcoipClientConnectionStateCallback);
            topologyCallback = new CsCallback_pcoip_client_display_topology_callback2(TopologyCallback);
            displayBufferUpdate = new CsCallback_pcoip_client_display_buffer_set(PcoipBufferUpdateCallback);
            cursorCallback = new CsCallback_pcoip_client_cursor_callback(CursorCallback);
            _keyboardStateCallback = new CsCallback_pcoip_client_keyboard_state_callback(KeyboardStateCallback);

            _windowManager = wManager;
            _device = device;
            _isConnected = false;
        }

        public void SetResource(PreparedResource resource)
        {
            _provisionPcoipSessionResponse = resource;
        }

        public void SetMetricsTracker(IInSessionMetricTracker inSessionMetricTracker)
        {
            _inSessionMetricTracker = inSessionMetricTracker;
        }

        public void RegisterDisplayUpdateCallbacks()
        {
            // Both callbacks are registered with a zero user argument, so the user_arg the
            // callbacks receive carries no state.
            PcoipCoreWrapper.pcoip_client_connection_state_callback_register(connectionStateCallback, IntPtr.Zero);
            PcoipCoreWrapper.pcoip_client_display_topology_callback_register(topologyCallback, IntPtr.Zero);
        }

        public void Initialize()
        {
            InitializeConnection();
        }

        /// <summary>
        /// Logging is set up first because it tags the library log with the session id. The rest
        /// runs on the main thread because it reads window locations. Callbacks are registered
        /// after pcoip_client_init and before pcoip_client_connect, so connection and topology
        /// events from the new session reach this adapter.
        /// </summary>
        public void InitializeConnection()
        {
            SetupPcoipLogging();

            _windowManager.ExecuteOnMainThread(() =>
            {
                List<Topology> topologies = _windowManager.GetPlatformWindowLocations();
                foreach(Topology topology in topologies)
                {
                    Log.Info($"InitializeConnection RequestTopology {topology.ScreenArea}");
                }

                sPCOIP_CLIENT_DISPLAY_SETTING topologyMap = macTopologyCallbackMapper.MapTopologiesToPcoip(topologies);

                var initData = new PcoipClientInitData
                {
                    feature_flags = 0,
                    usb_whiteblack_list_filename = "",
                    vendorToken = vendorToken,
                    vendorTokenSize = (UInt32)vendorToken.Length
                };

                var retVal = PcoipCoreWrapper.pcoip_client_init(initData);

                RegisterDisplayUpdateCallbacks();

                PcoipCoreWrapper.pcoip_client_keyboard_state_callback_register(_keyboardStateCallback, IntPtr.Zero);
                PcoipCoreWrapper.pcoip_client_cursor_callback_register(cursorCallback, IntPtr.Zero);

                sPCOIP_CLIENT_TARGET client_target = new sPCOIP_CLIENT_TARGET();
                client_target.connect_tag = _provisionPcoipSessionResponse.ConnectionTag;
                client_target.hostname = "testhostname.example";
                client_target.ip_addr = _provisionPcoipSessionResponse.Ip;
                client_target.port = _provisionPcoipSessionResponse.Port.ToString();
                client_target.session_id = _provisionPcoipSessionResponse.SessionId;
                client_target.sni = _provisionPcoipSessionResponse.Sni;

                // No alternate targets and an invalid gateway ticket, so the connection goes only
                // to the primary target.
                var altTargets = new sPCOIP_CLIENT_ALT_TARGETS();
                altTargets.num_alt_targets = 0;
                altTargets.valid = 0;

                sPCOIP_CLIENT_GATEWAY_TICKET gateway_ticket = new sPCOIP_CLIENT_GATEWAY_TICKET();
                gateway_ticket.valid = 0;
                gateway_ticket.create_time = "";
                gateway_ticket.expiry_time = "";
                gateway_ticket.data = "";

                // Marked before connecting, so a DisconnectSession issued while the connection is
                // still being set up will still disconnect and stop the tracker.
                _isInitialized = true;

                // The library's log filter follows the protocol log level configured for the app.
                PcoipCoreWrapper.tera_event_set_filter_mode((int)Log.GetProtocolLogLevel());
                PcoipCoreWrapper.pcoip_client_connect(client_target, altTargets, gateway_ticket, 1);

                _inSessionMetricTracker.Start();
            });
        }

        /// <summary>
        /// Handles connection state changes reported by the library. Reconnecting and disconnecting
        /// show the reconnect state in the window manager; any other state ends it. Connected also
        /// requests the topology, and disconnected closes the in-session UI with the library's
        /// cause.
        /// </summary>
        public void PcoipClientConnectionStateCallback(PCoIPClientConnectState state, ePCOIP_DISCONNECT_CAUSE cause, PCoIPAuth authState, IntPtr user_arg)
        {
            if (_isShuttingDown)
            {
                Log.Debug($"PcoipClientConnectionCallback early return due to shuttingdown Connection Changed to {state} with {cause}");
                return;
            }
            Log.Debug($"PcoipClientConnectionCallback Connection Changed to {state} with {cause}");
            // Runs on the main thread because it drives window manager UI; the state and cause are
            // captured by the closure.
            _windowManager.ExecuteOnMainThread(() =>
            {
                if (state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECT_RECONNECTING || state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECT_DISCONNECTING)
                {
                    _isReconnecting = true;
                    _windowManager.BeginReconnectSession();

                }
                else if (state != PCoIPClientConnectState.PCOIP_CLIENT_CONNECT_DISCONNECTING &&
                         state != PCoIPClientConnectState.PCOIP_CLIENT_CONNECT_RECONNECTING)
                {
                    _isReconnecting = false;
                    _windowManager.EndReconnectSession();
                }

                if (state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECT_CONNECTED)
                {
                    // The flag must be set before RequestTopology, which returns at once while not
                    // connected.
                    _isConnected = true;
                    RequestTopology();

                }
                else if (state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECT_DISCONNECTED)
                {
                    _isConnected = false;
                    // The cause's enum name is passed as the text of the disconnect reason.
                    _windowManager.CloseInSession(DisconnectReason.ProtocolInitiated, cause.ToString());
                }
            });
        }

        /// <summary>
        /// Called when the remote side sets the display layout. The native array is mapped to
        /// topologies immediately in the callback. Then, per display on the main thread, the
        /// adapter clears the old buffer, records where the window sits in the remote desktop and
        /// how large its view is, and hands the library the window's image buffer to draw into.
        /// </summary>
        void TopologyCallback(uint numDisplays, IntPtr topologyPointer, IntPtr userArg)
        {
            List<Topology> topologies = macTopologyCallbackMapper.MapPointerToTopologies(numDisplays, topologyPointer);

            Log.Info($"TopologyCallback Called with [{numDisplays}] displays");
            // Stored for metrics, so GetTopologySize reflects the layout last sent by the remote
            // side.
            _protocolMetricCalculator.LatestTopology = topologies;

            _windowManager.ExecuteOnMainThread(() =>
            {
                // Window order is aligned first so that index i in the loop refers to the window
                // matching topology i.
                _windowManager.RealignWindowOrderBasedOnRetrievedTopologies(topologies);
                for (int index = 0; index < topologies.Count; index++)
                {
                    Log.Info($"TopologyCallback Called Display[{index}] {topologies[index].ScreenArea}");
                    // The old buffer is cleared before the new one is set, because the window's
                    // size may have changed.
                    PcoipCoreWrapper.pcoip_client_display_buffer_clear(index);
                    // Agent-perceived dimension keeps the display's position in the remote
                    // desktop; SendMouseEvent adds this offset back when converting window
                    // coordinates.
                    _windowManager.SetAgentPerceivedWindowDimension(index, new Rectangle(topologies[index].ScreenArea.X, topologies[index].ScreenArea.Y, topologies[index].ScreenArea.Width, topologies[index].ScreenArea.Height));
                    _windowManager.UpdateWindowViewSize(index, new Rectangle(0, 0, topologies[index].ScreenArea.Width, topologies[index].ScreenArea.Height));
                    // Each display's buffer reports dirty rectangles through displayBufferUpdate,
                    // which is PcoipBufferUpdateCallback.
                    PcoipCoreWrapper.pcoip_client_display_buffer_set(index, _windowManager.GetImageBuffer(index), topologies[index].ScreenArea.Width, topologies[index].ScreenArea.Height, macTopologyCallbackMapper.MapRotationToPcoipRotation(topologies[index].Rotation), displayBufferUpdate, IntPtr.Zero);
                }
            });
        }

        /// <summary>
        /// Called by the library after it writes a rectangle into a display buffer. The rectangle
        /// is redrawn on the main thread, and the refresh is counted for that display for the FPS
        /// metric.
        /// </summary>
        void PcoipBufferUpdateCallback(int display_id, int x, int y, int w, int h, IntPtr user_arg)
        {
            if (!_streamingSuccess)
            {
                Log.Info($"PCoIP Workspace StreamingSuccess");
                Metric.Emit(Operation.Streaming, MetricResult.Success);
                _streamingSuccess = true;
            }
            _protocolMetricCalculator.NewFrameRefresh(display_id);

            _windowManager.ExecuteOnMainThread(() =>
            {
                _windowManager.RefreshScreen(display_id, new Rectangle(x, y, w, h));
            });
        }

        /// <summary>
        /// Shape updates build a new cursor. Only a visibility of false changes the cursor here, to
        /// an invisible one; a visibility of true makes no change in this method.
        /// </summary>
        void CursorCallback(PCoIPClientCursorUpdate updateEvent, IntPtr data, IntPtr userArg)
        {
            if (updateEvent == PCoIPClientCursorUpdate.PCoIPClientCursorUpdateShape)
            {
                ShapeData cursorShape = PCoIPCursorCallbackMapper.MapPointerToShapeData(data);
                CreateCursor(cursorShape);
            }
            else if (updateEvent == PCoIPClientCursorUpdate.PCoIPClientCursorUpdateVisibility)
            {
                Boolean isVisible = PCoIPCursorCallbackMapper.MapPointerToVisibility(data);
                Log.Verbose($"Mouse Cursor Visibility = {isVisible}");
                if (!isVisible)
                {
                    _windowManager.ExecuteOnMainThread(() => { CursorManager.ShowInvisibleCursor(_windowManager); });
                }
            }
            else if (updateEvent == PCoIPClientCursorUpdate.PCoIPClientCursorUpdateLocation)
            {
                CursorLocation cursorLocation = PCoIPCursorCallbackMapper.MapPointerToCursorLocation(data);
            }
        }

        /// <summary>
        /// Chooses how to build the cursor. Invalid data falls back to the default arrow. Color
        /// shapes become image cursors. Monochrome shapes with a 1-bit AND mask become masked
        /// cursors and those with a 32-bit AND mask become image cursors. Any other depth or shape
        /// type also falls back to the default arrow.
        /// </summary>
        void CreateCursor(ShapeData cursorShape)
        {
            cursorShape.LogCursorSummary();

            if (!cursorShape.IsValid())
            {
                Log.Verbose("Invalid Cursor Data Received. Defaulting to Arrow Cursor");
                ShapeDataExtensions.LogCursor(cursorShape);
                _windowManager.ExecuteOnMainThread(() => { _windowManager.SetDefaultCursor(); });
            }
            else if (cursorShape.ShapeDataType == ShapeDataType.Color)
            {
                _windowManager.ExecuteOnMainThread(() => { CursorManager.CreateImageCursor(cursorShape, _windowManager); });
            }
            else if (cursorShape.ShapeDataType == ShapeDataType.Monochrome)
            {
                if (cursorShape.AndDepth == 1)
                {
                    _windowManager.ExecuteOnMainThread(() => { CursorManager.CreateMaskedCursor(cursorShape, _windowManager); });
                }
                else if (cursorShape.AndDepth == 32)
                {
                    _windowManager.ExecuteOnMainThread(() => { CursorManager.CreateImageCursor(cursorShape, _windowManager); });
                }
                else
                {
                    Log.Verbose("Invalid Cursor Data Received (and case not caught as expected). Defaulting to Arrow Cursor");
                    _windowManager.ExecuteOnMainThread(() => { _windowManager.SetDefaultCursor(); });
                }
            }
            else
            {
                Log.Verbose("Unsupported Cursor Type Found");
                _windowManager.ExecuteOnMainThread(() => { _windowManager.SetDefaultCursor(); });
            }
        }

        /// <summary>
        /// Sends the window manager's current layout to the remote side; it does nothing before the
        /// connection callback has reported connected.
        /// </summary>
        public void RequestTopology()
        {
            if (!_isConnected)
            {
                return;
            }

            var topologies = _windowManager.GetProtocolTopologies();
            foreach(Topology topology in topologies)
            {
                Log.Info($"RequestTopology {topology.ScreenArea}");
            }

            sPCOIP_CLIENT_DISPLAY_SETTING topologyMap = macTopologyCallbackMapper.MapTopologiesToPcoip(topologies);
            UInt32 numDisplays = (UInt32)topologies.Count();
            // A single display uses the default desktop mode; two or more use advanced mode.
            var mode = numDisplays > 1 ? PCoIPClientDesktopMode.PCOIP_CLIENT_DESKTOP_MODE_ADVANCED : PCoIPClientDesktopMode.PCOIP_CLIENT_DESKTOP_MODE_DEFAULT;
            // The main display is the index of the first topology whose screen area starts at
            // (0,0); with displays at (-1920,0), (0,0) and (1920,0), it is 1 and the mode is
            // advanced. If no topology sits at the origin, First throws InvalidOperationException.
            var mainDisplay = topologies.Select((topology, index) => new { topology, index }).First(t => t.topology.ScreenArea.X == 0 && t.topology.ScreenArea.Y == 0).index;
            PcoipCoreWrapper.pcoip_client_display_topology_request(numDisplays, topologyMap, (uint)mainDisplay, mode);
        }

        /// <summary>
        /// An extended key is sent as scancode plus 256, so 0x1D becomes 0x11D. The last argument
        /// of pcoip_client_keyboard_key_send is 1 here for a press and 0 in ScanCodeUp for a
        /// release.
        /// </summary>
        public void ScanCodeDown(UInt32 scancode, Boolean isExtended)
        {
            if (isExtended)
            {
                scancode += 256;
            }

            PcoipCoreWrapper.pcoip_client_keyboard_key_send(scancode, 1);
        }

        public void ScanCodeUp(UInt32 scancode, Boolean isExtended)
        {
            if (isExtended)
            {
                scancode += 256;
            }
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(scancode, 0);
        }

        public void VirtualKeyCodeDown(int keycode)
        {
            Log.Info("A keycode Down was sent to PCoIP, which is not supported");
        }

        public void VirtualKeyCodeUp(int keycode)
        {
            Log.Info("A keycode Up was sent to PCoIP, which is not supported");
        }

        /// <summary>
        /// Unicode characters go through the same call, with 3 as the press value and 2 as the
        /// release value.
        /// </summary>
        public void UnicodeDown(char unicodeCharacter)
        {
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(unicodeCharacter, 3);
        }

        public void UnicodeUp(char unicodeCharacter)
        {
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(unicodeCharacter, 2);
        }

        /// <summary>
        /// No keyboard language is sent to the library; the call always reports success.
        /// </summary>
        public Boolean SetKeyboardLanguage(String language)
        {
            return true;
        }

        /// <summary>
        /// Converts a window-local point to the library's absolute range of 0 to 65535 over the
        /// whole bounding rectangle of the displays. Calls with an empty or negative agent
        /// rectangle are dropped before any work is queued.
        /// </summary>
        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect, MouseAdapter.MouseButtonPressedState mouseButtonPressedState, MouseAdapter.MouseButtonChanged buttonChanged)
        {
            if (agentPerceivedRect.Width <= 0 || agentPerceivedRect.Height <= 0)
            {
                return;
            }

            _windowManager.ExecuteOnMainThread(() =>
            {
                var boundingRectangle = _windowManager.GetBoundingRectangle();
                var right = boundingRectangle.Right - 1;
                var bottom = boundingRectangle.Bottom - 1;
                var protocolMultiScreenWidth = (double)(boundingRectangle.Width - 1);
                var protocolMultiScreenHeight = (double)(boundingRectangle.Height - 1);
                // Adds the display's offset in the remote desktop. The y value is counted from the
                // bottom, so it is subtracted from the rectangle's bottom edge.
                var convertedCursorX = agentPerceivedRect.X + x;
                // flip y coordinates before comparing
                var convertedCursorY = agentPerceivedRect.Y + agentPerceivedRect.Height - y;
                // Clamping to the last pixel keeps the scaled result within 0 to 65535.
                var clampedCursorX = Math.Clamp(convertedCursorX, boundingRectangle.Left, right);
                var clampedCursorY = Math.Clamp(convertedCursorY, boundingRectangle.Top, bottom);

                // The span is width minus one, so the last pixel maps to exactly 65535. With a
                // 1920 by 1080 bounding box at the origin and a window point (960, 540) on a
                // display at (0,0) sized 1920 by 1080, y becomes 1080 - 540 = 540, and the result
                // is x = 960 * 65535 / 1919 = 32784 and y = 540 * 65535 / 1079 = 32797.
                var pixelSpaceToProtocolD3DSpaceMultiplierX = 65535d / protocolMultiScreenWidth;
                var pixelSpaceToProtocolD3DSpaceMultiplierY = 65535d / protocolMultiScreenHeight;

                var protocolX = (int)((clampedCursorX - boundingRectangle.X) * pixelSpaceToProtocolD3DSpaceMultiplierX);
                var protocolY = (int)((clampedCursorY - boundingRectangle.Y) * pixelSpaceToProtocolD3DSpaceMultiplierY);

                // Button bits are left = 1, middle = 2, right = 4, so left and right together send
                // 5.
                uint buttons = 0;
                if (mouseButtonPressedState.LeftPressed)
                {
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
                // The vertical wheel change is sent negated.
                PcoipCoreWrapper.pcoip_client_mouse_send_absolute(protocolX, protocolY, -mouseButtonPressedState.MouseWheelChangedY, buttons);
            });
        }

        /// <summary>
        /// A move is a mouse event with no button change; the current button state is still sent.
        /// </summary>
        public void SendMouseMoveEvent(int x, int y, Rectangle agentPerceivedRect, MouseAdapter.MouseButtonPressedState mouseButtonPressedState)
        {
            SendMouseEvent(x, y, agentPerceivedRect, mouseButtonPressedState, MouseAdapter.MouseButtonChanged.None);
        }

        /// <summary>
        /// Always marks the session as disconnected, so a later ShutDown can exit the library. Only
        /// the first call after initialization stops the tracker and disconnects. The call
        /// completes synchronously.
        /// </summary>
        public System.Threading.Tasks.Task DisconnectSession()
        {
            _isDisconnected = true;
            if (_isInitialized)
            {
                _isInitialized = false;
                _updateWorkspaceLockKeyStatesAction = null;
                _inSessionMetricTracker.Stop();
                PcoipCoreWrapper.pcoip_client_disconnect();
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// Points the library's log at a per-session file under the app data folder. AppDataFolder
        /// is joined without a separator, so it must already end in one. Any exception is logged
        /// and does not stop the connection.
        /// </summary>
        private void SetupPcoipLogging()
        {
            try
            {
                // Need a new GUI because PCoIP will not shutdown and restart correctly.
                var id = Guid.NewGuid();
                var logFileName = $"{Protocols.Pcoip}_{id}";
                var logFolder = _device.AppDataFolder + "logs" + Path.DirectorySeparatorChar + "pcoip";

                PcoipCoreWrapper.tera_event_init_defaults_ext(logFileName, logFolder, null, true, false, false, false, false, 10, true);
                PcoipCoreWrapper.tera_event_set_session_log_id(_provisionPcoipSessionResponse.SessionId);
                Log.Info("PCoIP Log File Name: " + logFileName);
                Log.Info($"PCoIP Log File Location: {logFolder}{Path.DirectorySeparatorChar}{logFileName}.log");
            }
            catch (Exception e)
            {
                Log.Error("Unable to create folder for pcoip logging", e);
            }
        }

        void KeyboardStateCallback(IntPtr kbd_state, IntPtr user_arg)
        {
            // Converts the native keyboard state; it is forwarded only when its lock fields are
            // marked valid and a receiver is set.
            var pcoipKeyboardState = PcoipKeyboardStateMapper.MapFrom(kbd_state);

            //if the lock state hasn't been updated we don't want to do anything
            if(pcoipKeyboardState.locks_is_valid == (UInt32)1 && _updateWorkspaceLockKeyStatesAction != null)
            {
                var lockKeyStates = PcoipKeyboardStateMapper.MapFrom(pcoipKeyboardState);
                _updateWorkspaceLockKeyStatesAction(lockKeyStates);
            }
        }

        /// <summary>
        /// Brings the remote lock keys from existingLockKeyStates to newLockKeyStates; if either is
        /// null, nothing is sent.
        /// </summary>
        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates)
        {
            if(newLockKeyStates == null || existingLockKeyStates == null)
            {
                return;
            }

            Log.Debug($"Pcoip Syncing Lock key state CapsLock[{existingLockKeyStates.CapsLock}->{newLockKeyStates.CapsLock}] Numlock[{existingLockKeyStates.NumLock}->{newLockKeyStates.NumLock}] ScrollLock[{existingLockKeyStates.ScrollLock}->{newLockKeyStates.ScrollLock}] Kana[{existingLockKeyStates.Kana}->{newLockKeyStates.Kana}]");
            SyncLockKey(LockKey.CapsLock, newLockKeyStates.CapsLock, existingLockKeyStates.CapsLock);
            SyncLockKey(LockKey.NumLock, newLockKeyStates.NumLock, existingLockKeyStates.NumLock);
            SyncLockKey(LockKey.ScrollLock, newLockKeyStates.ScrollLock, existingLockKeyStates.ScrollLock);
            SyncLockKey(LockKey.Kana, newLockKeyStates.Kana, existingLockKeyStates.Kana);
        }

        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action)
        {
            _updateWorkspaceLockKeyStatesAction  = action;
        }

        /// <summary>
        /// Sends a press and release of a lock key when its state differs. Only the CapsLock case
        /// sends a key: its virtual key is converted through MacOSKeyboardMap to a scancode and
        /// extended flag. NumLock, ScrollLock and Kana differences are ignored.
        /// </summary>
        private void SyncLockKey(LockKey lockKey, Boolean toState, Boolean fromState)
        {
            if (toState == fromState)
            {
                return;
            }

            ushort virtualKey;
            switch (lockKey)
            {
                case LockKey.CapsLock:
                    virtualKey = 0x39;
                    break;
                case LockKey.NumLock:
                case LockKey.ScrollLock:
                case LockKey.Kana:
                    return;
                default:
                    Log.Warning($"Entered PCoIP SyncLockKey without a valid lock key");
                    return;
            }

            var scancode = MacOSKeyboardMap.Get(virtualKey);
            var isExtended = MacOSKeyboardMap.IsExtended(virtualKey);
            ScanCodeDown(scancode, isExtended);
            ScanCodeUp(scancode, isExtended);
        }

        /// <summary>
        /// Exits the library and marks the app as exit pending, but only once DisconnectSession has
        /// run; before that it does nothing.
        /// </summary>
        public void ShutDown()
        {
            if (_isDisconnected)
            {
                PcoipCoreWrapper.pcoip_client_exit();
                _windowManager.UpdateAppState(WorkspaceAppState.ExitPending, true);
            }
        }

        /// <summary>
        /// True only when the library has the signaling round-trip stat; latency is 0 otherwise.
        /// </summary>
        public Boolean IsSsigCompleted(out long latency)
        {
            return RetrievePcoipMetric(PCoIPClientStatU32DataEnum.PCOIP_CLIENT_STAT_ENDPOINT_SSIG_ROUND_TRIP, out latency);
        }

        /// <summary>
        /// True only when the library reports the image stage stat; its value is returned as
        /// latency.
        /// </summary>
        public Boolean IsStreaming(out long latency)
        {
            return RetrievePcoipMetric(PCoIPClientStatU32DataEnum.PCOIP_CLIENT_STAT_ENDPOINT_IMAGE_STAGE_2, out latency);
        }

        public long GetTopologySize()
        {
            return _protocolMetricCalculator.TopologiesSize;
        }

        public long GetFPS()
        {
            return _protocolMetricCalculator.CalculateFPS();
        }

        /// <summary>
        /// The validity flag is dropped, so an unavailable stat reads as 0.
        /// </summary>
        public long RoundTripTimeLatency()
        {
            var _ = RetrievePcoipMetric(PCoIPClientStatU32DataEnum.PCOIP_CLIENT_STAT_ENDPOINT_ROUND_TRIP, out var latency);
            return latency;
        }

        /// <summary>
        /// Allocates a native unsigned int for the library to write into, reads it only when
        /// pcoip_client_session_stats_get returns nonzero, and frees it in every case. latency is 0
        /// whenever the stat is not valid.
        /// </summary>
        private Boolean RetrievePcoipMetric(PCoIPClientStatU32DataEnum operation, out long latency)
        {
            latency = 0;
            var ptr = PcoipCoreWrapper.new_unsigned_intp();
            var metricValid = PcoipCoreWrapper.pcoip_client_session_stats_get(operation, ptr) != 0;
            if (metricValid)
            {
                var handle = SWIGTYPE_p_unsigned_int.getCPtr(ptr);
                var dLength = (uint)Marshal.PtrToStructure(handle.Handle, typeof(uint));
                latency = dLength;
            }
            PcoipCoreWrapper.delete_unsigned_intp(ptr);
            return metricValid;
        }

        /// <summary>
        /// Clears the library's buffer for the window at this index, so the library stops writing
        /// into it.
        /// </summary>
        public void CleanupResourcesForWindow(int index)
        {
            PcoipCoreWrapper.pcoip_client_display_buffer_clear(index);
        }

        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies)
        {
            // Do not need to adjust for Pcoip
            return topologies;
        }

        /// <summary>
        /// Returns null.
        /// </summary>
        public AutoReconnectState GetAutoReconnectState()
        {
            return null;
        }
    }
}
