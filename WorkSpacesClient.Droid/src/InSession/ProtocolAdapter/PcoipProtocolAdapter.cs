/*
 * Connects the Android client to a remote desktop through the PCoIP SDK, reached via
 * PcoipCoreWrapper: local input goes out as SDK calls, and SDK callbacks come back as
 * window-manager updates. SetResource and SetMetricsTracker must run before Initialize. Initialize
 * then, on the main thread, initializes the SDK, registers the callbacks and connects. Connection
 * callbacks drive the reconnect UI and, once connected, a topology request. Each topology callback
 * binds every window's image buffer to the SDK, and the SDK's buffer-update callbacks then refresh
 * the screen and count frames. DisconnectSession tears the session down once, guarded by
 * _isInitialized, and sets _isDisconnected so the SDK's later disconnect callback does not close
 * the session a second time.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Java.Net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using WorkSpacesClient.Binding.Droid.PCoIP;
using WorkSpacesClient.Common;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using MouseAdapter = WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Droid.InSession.Clipboard;
using WorkSpacesClient.Droid.InSession.IDroidWindowManagerInterface;
using WorkSpacesClient.Droid.InSession.Keyboard;
using WorkSpacesClient.Droid.InSession.Mouse;

namespace WorkSpacesClient.Droid.InSession.ProtocolAdapter
{
    /// <summary>
    /// One object fills every adapter role here, so the keyboard, mouse, topology, lock-key and
    /// metrics paths all share the same connection flags and window manager.
    /// </summary>
    public class PcoipProtocolAdapter : IProtocolAdapter, IKeyboardEventProtocolAdapter,
        IMouseEventProtocolAdapter, IProtocolSettingsAdapter, ISetupProtocolAdapter, ITopologyUpdateProtocolAdapter, IKeyboardLockKeySyncAdapter, ISessionMetricsAdapter
    {
        /// <summary>
        /// Supplies the connection tag, IP, port, session id and SNI read in InitializeConnection;
        /// it stays null until SetResource is called, so that call must come first.
        /// </summary>
        private PreparedResource _provisionPcoipSessionResponse;
        private IDroidWindowManager _windowManager;
        private PcoipClipboardManager _pcoipClipboardManager;
        private readonly IDevice _device;
        
        /// <summary>
        /// Holds the latest topology from TopologyCallback and counts frame refreshes per display;
        /// GetTopologySize and GetFPS read from it.
        /// </summary>
        private ProtocolMetricsCalculator _protocolMetricCalculator = new ProtocolMetricsCalculator();
        private IInSessionMetricTracker _inSessionMetricTracker;

        /// <summary>
        /// Set just before pcoip_client_connect and cleared by DisconnectSession, so teardown runs
        /// at most once per connection.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Set and cleared by the connection callback; RequestTopology does nothing while it is
        /// false.
        /// </summary>
        private bool _isConnected;
        private bool _isShuttingDown;
        private bool _isReconnecting;
        private bool _isFullScreen;
        /// <summary>
        /// Set by DisconnectSession so that a later DISCONNECTED state from the SDK is logged and
        /// ignored instead of closing the session and emitting a second disconnect metric.
        /// </summary>
        private bool _isDisconnected;
        /// <summary>
        /// Goes true on the first buffer update and is never reset, so the streaming-success metric
        /// and OnStreamingStarted fire once per adapter.
        /// </summary>
        private bool _streamingSuccess;

        /// <summary>
        /// Receives lock-key states from KeyboardStateCallback; DisconnectSession sets it to null
        /// so no further states are forwarded.
        /// </summary>
        private Action<LockKeyStates> _updateWorkspaceLockKeyStatesAction;

        public int MaxNumberOfScreens => 4;
        public IAVPlugin AVPlugin => null;
        public string Name => "Pcoip";

        public bool ShuttingDown { set => _isShuttingDown = value; }

        /// <summary>
        /// The native callbacks are kept in fields so the delegates handed to the SDK stay
        /// reachable, and safe from garbage collection, for as long as the SDK may invoke them.
        /// </summary>
        private CsCallback_pcoip_client_connection_state_callback connectionCallback;
        private CsCallback_pcoip_client_display_topology_callback2 topologyCallback;
        private CsCallback_pcoip_client_display_buffer_set displayBufferUpdate;
        private CsCallback_pcoip_client_cursor_callback cursorCallback;
        private CsCallback_pcoip_client_keyboard_state_callback keyboardStateCallback;

        public bool SafeTerminateAfterExit => true;

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        public event EventHandler<int> RTTUpdated;

        public PcoipProtocolAdapter(IDroidWindowManager wManager, IDevice device, MainActivity activity,
            FocusEvent focusEvent)
        {
            // Each delegate is created once here, so every registration and every display buffer
            // set passes the same instance.
            connectionCallback = PcoipClientConnectionCallback;
            topologyCallback = TopologyCallback;
            displayBufferUpdate = PcoipBufferUpdateCallback;
            cursorCallback = PcoipCursorCallback;
            keyboardStateCallback = KeyboardStateCallback;

            _windowManager = wManager;
            _device = device;
            _isConnected = false;
            // The clipboard manager is a shared instance set up with the activity and focus event;
            // InitializeConnection later uses its env-load callback and its clipboard listener.
            _pcoipClipboardManager = PcoipClipboardManager.Instance;
            _pcoipClipboardManager.Init(activity, focusEvent);
        }

        public void SetResource(PreparedResource resource)
        {
            _provisionPcoipSessionResponse = resource;
        }

        public void SetMetricsTracker(IInSessionMetricTracker inSessionMetricTracker)
        {
            _inSessionMetricTracker = inSessionMetricTracker;
        }

        /// <summary>
        /// Registers the connection-state and topology callbacks with a zero user argument.
        /// InitializeConnection calls it after pcoip_client_init.
        /// </summary>
        public void RegisterDisplayUpdateCallbacks()
        {
            PcoipCoreWrapper.pcoip_client_connection_state_callback_register(connectionCallback, IntPtr.Zero);
            PcoipCoreWrapper.pcoip_client_display_topology_callback_register(topologyCallback, IntPtr.Zero);
        }

        public void Initialize()
        {
            InitializeConnection();
        }

        /// <summary>
        /// Logging is set up on the calling thread; the rest is queued to the main thread in a
        /// fixed order. The env-load callback is registered first, then the SDK is initialized, USB
        /// is configured, callbacks are registered, and only then does the connect happen. The
        /// metrics tracker must already be set, because Start is called on it right after connect.
        /// </summary>
        public void InitializeConnection()
        {
            SetupPcoipLogging();
            _windowManager.ExecuteOnMainThread(() =>
            {
                // The current window locations are only logged here; the topology is actually sent
                // by RequestTopology once the connection callback reports CONNECTED.
                var topologies = _windowManager.GetPlatformWindowLocations();
                foreach (var t in topologies)
                {
                    Log.Info($"InitializeConnection RequestTopology {t.ScreenArea}");
                }

                var displaySettings = DroidTopologyCallbackMapper.MapTopologiesToPcoip(topologies);

                PcoipClientInitData initData = new PcoipClientInitData();
                initData.feature_flags = 0;
                initData.usb_whiteblack_list_filename = "";

                // Registered before pcoip_client_init is called.
                PcoipCoreWrapper.pcoip_client_env_load_values_callback_register(_pcoipClipboardManager.EnvLoadValuesCallback);
                var initResponse = PcoipCoreWrapper.pcoip_client_init(initData);
                
                // USB is configured as disabled, with no filter lists and a zero count.
                PcoipCoreWrapper.pcoip_client_usb_configuration(false, null, null, 0);
                
                RegisterDisplayUpdateCallbacks();

                PcoipCoreWrapper.pcoip_client_keyboard_state_callback_register(keyboardStateCallback, IntPtr.Zero);
                PcoipCoreWrapper.pcoip_client_cursor_callback_register(cursorCallback, IntPtr.Zero);

                // Every connection field except the hostname comes from the prepared resource; the
                // numeric port is converted to a string to fit the target structure.
                sPCOIP_CLIENT_TARGET target = new sPCOIP_CLIENT_TARGET();
                target.connect_tag = _provisionPcoipSessionResponse.ConnectionTag;
                target.hostname = "testhostname.example";
                target.ip_addr = _provisionPcoipSessionResponse.Ip;
                target.port = _provisionPcoipSessionResponse.Port.ToString();
                target.session_id = _provisionPcoipSessionResponse.SessionId;
                target.sni = _provisionPcoipSessionResponse.Sni;
                // No alternate targets and no gateway ticket are used: both are marked invalid
                // with 0, and the ticket's strings are left empty.
                sPCOIP_CLIENT_ALT_TARGETS altTarget = new sPCOIP_CLIENT_ALT_TARGETS();
                altTarget.num_alt_targets = 0;
                altTarget.valid = 0;

                sPCOIP_CLIENT_GATEWAY_TICKET ticket = new sPCOIP_CLIENT_GATEWAY_TICKET();
                ticket.valid = 0;
                ticket.create_time = "";
                ticket.expiry_time = "";
                ticket.data = "";

                // Set before connect, so a DisconnectSession that runs while the connection is
                // still pending still performs the SDK disconnect and the cleanup.
                _isInitialized = true;
                PcoipCoreWrapper.pcoip_client_connect(target, altTarget, ticket, 1);

                _inSessionMetricTracker.Start();

                _pcoipClipboardManager.SetupClipboardListener();
            });
        }

        #region pcoip callbacks implementation (north bound)
        /// <summary>
        /// Runs on whatever thread the SDK calls from, with no ExecuteOnMainThread. States are
        /// forwarded only when the SDK marks the lock bits valid (locks_is_valid == 1) and a
        /// subscriber has been set through SetKeyboardStateUpdatedCallback.
        /// </summary>
        private void KeyboardStateCallback(IntPtr kbd_state, IntPtr user_arg)
        {
            PcoipKeyboardState pcoipKeyboardState = PcoipKeyboardStateMapper.MapFrom(kbd_state);
            if (pcoipKeyboardState.locks_is_valid == 1)
            {
                if (_updateWorkspaceLockKeyStatesAction != null)
                {
                    LockKeyStates lockKeyStates = PcoipKeyboardStateMapper.MapFrom(pcoipKeyboardState);
                    _updateWorkspaceLockKeyStatesAction(lockKeyStates);
                }
            }
        }

        /// <summary>
        /// The layout behind the data pointer depends on the event kind, so each kind has its own
        /// mapper. Shape updates go to CreateCursor. A visibility of false swaps in the invisible
        /// cursor on the main thread, while a visibility of true changes nothing here.
        /// </summary>
        public void PcoipCursorCallback(PCoIPClientCursorUpdate updateEvent, IntPtr data, IntPtr user_arg)
        {
            if (updateEvent == PCoIPClientCursorUpdate.PCOIP_CURSOR_SHAPE_UPDATE)
            {
                ShapeData cursorShape = PCoIPCursorCallbackMapper.MapPointerToShapeData(data);
                Log.Info("new shape height " + cursorShape.Height + " width " + cursorShape.Width);
                CreateCursor(cursorShape);
            }

            if (updateEvent == PCoIPClientCursorUpdate.PCOIP_CURSOR_VISIBILITY_UPDATE)
            {
                bool visibility = PCoIPCursorCallbackMapper.MapPointerToVisibility(data);
                Log.Debug($"Mouse Cursor Visibility = {visibility}");
                if (!visibility)
                {
                    _windowManager.ExecuteOnMainThread(() =>
                    {
                        CursorManager.ShowInvisibleCursor(_windowManager);
                    });
                }
            }

            if (updateEvent == PCoIPClientCursorUpdate.PCOIP_CURSOR_POS_UPDATE)
            {
                CursorLocation cursorLocation = PCoIPCursorCallbackMapper.MapPointerToCursorLocation(data);
            }
        }

        /// <summary>
        /// The context is taken on the calling thread, and all cursor drawing is queued to the main
        /// thread. Exceptions are caught inside each queued action, so a bad shape is logged (and
        /// in most branches counted as a metric) instead of escaping into the UI thread.
        /// </summary>
        private void CreateCursor(ShapeData cursorShape)
        {
            cursorShape.LogCursorSummary();

            Context context = _windowManager.GetContext();

            // A shape that fails validation is logged in full and replaced by the default arrow;
            // none of the renderers below are tried.
            if (!cursorShape.IsValid())
            {
                Log.Debug($"Invalid Cursor Data Received. Defaulting to Arrow Cursor");
                ShapeDataExtensions.LogCursor(cursorShape);
                _windowManager.ExecuteOnMainThread(() =>
                {
                    _windowManager.SetDefaultCursor();
                });
                return;
            }

            // Alpha shapes are drawn as alpha cursors. Shapes that are neither Alpha nor Color (mask) are drawn
            // as colour cursors.
            if (cursorShape.ShapeDataType == ShapeDataType.Alpha)
            {
                _windowManager.ExecuteOnMainThread(() =>
                {
                    try
                    {
                        CursorManager.CreateAlphaCursor(context, cursorShape, _windowManager);
                    }
                    catch (Exception e)
                    {
                        Log.Debug($"Error occur when creating cursor {e.Message}");
                        Metric.Emit(Operation.Debug, MetricName.XORCursorError, 1, new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message),
                            new KeyValuePair<Dimension, string>(Dimension.ExceptionStackTrace, e.StackTrace));
                    }
                });
            }
            else if (cursorShape.ShapeDataType == ShapeDataType.Color)
            {
                // For Color (AND and XOR mask) shapes, the depth picks the renderer. A depth of 1 gives a colour cursor
                // and a depth of 32 gives an alpha cursor. Any other depth falls back to the
                // default arrow.
                if (cursorShape.AndDepth == 1)
                {
                    _windowManager.ExecuteOnMainThread(() =>
                    {
                        try
                        {
                            CursorManager.CreateColorCursor(context, cursorShape, _windowManager);
                        }
                        catch (Exception e)
                        {
                            Log.Debug($"Error occur when creating cursor {e.Message}");
                            Metric.Emit(Operation.Debug, MetricName.XORCursorError, 1, new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message),
                                new KeyValuePair<Dimension, string>(Dimension.ExceptionStackTrace, e.StackTrace));
                        }
                    });
                }
                else if (cursorShape.AndDepth == 32)
                {
                    _windowManager.ExecuteOnMainThread(() =>
                    {
                        try
                        {
                            CursorManager.CreateAlphaCursor(context, cursorShape, _windowManager);
                        }
                        catch (Exception e)
                        {
                            Log.Debug($"Error occur when creating cursor {e.Message}");
                        }
                    });
                }
                else
                {
                    Log.Debug($"Invalid Cursor Data Received (and case not caught as expected). Defaulting to Arrow Cursor");
                    _windowManager.ExecuteOnMainThread(() =>
                    {
                        _windowManager.SetDefaultCursor();
                    });
                }
            }
            else
            {
                _windowManager.ExecuteOnMainThread(() =>
                {
                    try
                    {
                        CursorManager.CreateColorCursor(context, cursorShape, _windowManager);
                    }
                    catch (Exception e)
                    {
                        Log.Debug($"Error occur when creating cursor {e.Message}");
                        Metric.Emit(Operation.Debug, MetricName.XORCursorError, 1, new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message),
                            new KeyValuePair<Dimension, string>(Dimension.ExceptionStackTrace, e.StackTrace));
                    }
                });
            }
        }

        /// <summary>
        /// All state handling runs on the main thread. Any state other than CONNECTING or
        /// RECONNECTING ends the reconnect UI, and that includes CONNECTED and DISCONNECTED. A
        /// DISCONNECTED state closes the session with a reason mapped from the cause, unless
        /// DisconnectSession already marked the disconnect as user-initiated.
        /// </summary>
        public void PcoipClientConnectionCallback(PCoIPClientConnectState state, ePCOIP_DISCONNECT_CAUSE cause, PCoIPAuth authState, IntPtr user_arg)
        {
            Log.Debug($"PcoipClientConnectionCallback Connection Changed to {state} with {cause}");
            _windowManager.ExecuteOnMainThread(() =>
            {
                if (state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECTING ||
                    state == PCoIPClientConnectState.PCOIP_CLIENT_RECONNECTING)
                {
                    _isReconnecting = true;
                    _windowManager.BeginReconnectSession();
                } else if (state != PCoIPClientConnectState.PCOIP_CLIENT_CONNECTING && 
                           state != PCoIPClientConnectState.PCOIP_CLIENT_RECONNECTING)
                {
                    _isReconnecting = false;
                    _windowManager.EndReconnectSession();
                }

                // _isConnected must be set before RequestTopology is called, because
                // RequestTopology returns at once while the flag is false.
                if (state == PCoIPClientConnectState.PCOIP_CLIENT_CONNECTED)
                {
                    _isConnected = true;
                    RequestTopology();
                }
                else if (state == PCoIPClientConnectState.PCOIP_CLIENT_DISCONNECTED)
                {
                    _isConnected = false;
                    if (!_isDisconnected)
                    {
                        // Only a disconnect that the SDK started reaches here, so the session is
                        // closed and the metric emitted once for it.
                        _windowManager.CloseInSession(cause.ToDisconnectReason(), cause.ToString());
                        Metric.EmitDisconnectMetric((long)cause, "2.1", Common.Entity.Protocols.Pcoip);
                    }
                    else
                    {
                        Log.Debug("Received Disconnect from SDK after a User initiated disconnect, ignoring");
                    }
                }
            });
        }

        /// <summary>
        /// The native array is mapped to a list and stored as the latest topology; then one
        /// main-thread action is queued per display.
        /// </summary>
        private void TopologyCallback(uint numDisplays, IntPtr topologyPointer, IntPtr userArg)
        {
            var topologies = DroidTopologyCallbackMapper.MapPointerToTopologies(numDisplays, topologyPointer);
            _protocolMetricCalculator.LatestTopology = topologies;
            for (int i = 0; i < topologies.Count; i++)
            {
                Log.Info($"TopologyCallback Called Display[{i}] {topologies[i].ScreenArea}");
                // The loop index is copied because a C# for loop shares a single variable across
                // iterations. With two displays and no copy, both lambdas would read i == 2 when
                // they run and index past the end of the list.
                var ctr = i;
                _windowManager.ExecuteOnMainThread(() =>
                {
                    // The view size is placed at origin 0,0, while the agent-perceived rectangle
                    // keeps the display's X and Y offset within the remote desktop.
                    _windowManager.UpdateWindowViewSize(ctr, new System.Drawing.Rectangle(0, 0, topologies[ctr].ScreenArea.Width, topologies[ctr].ScreenArea.Height));
                    _windowManager.SetAgentPerceivedWindowDimension(ctr, new System.Drawing.Rectangle(topologies[ctr].ScreenArea.X, topologies[ctr].ScreenArea.Y, topologies[ctr].ScreenArea.Width, topologies[ctr].ScreenArea.Height));
                    // Clear comes before set, so each topology change rebinds the display's buffer
                    // with the new width, height and rotation, and with the displayBufferUpdate
                    // delegate.
                    PcoipCoreWrapper.pcoip_client_display_buffer_clear(ctr);
                    PcoipCoreWrapper.pcoip_client_display_buffer_set(ctr, _windowManager.GetImageBuffer(ctr), (int)topologies[ctr].ScreenArea.Width, (int)topologies[ctr].ScreenArea.Height, 
                        DroidTopologyCallbackMapper.MapRotationToPcoipRotation(topologies[ctr].Rotation), displayBufferUpdate, IntPtr.Zero);
                });
            }
        }

        /// <summary>
        /// The first call records streaming success and tells the window manager. Every call counts
        /// a frame for FPS on the SDK's thread, then queues a main-thread refresh of just the
        /// changed rectangle (x, y, w, h) on that display.
        /// </summary>
        private void PcoipBufferUpdateCallback(int display_id, int x, int y, int w, int h, IntPtr user_arg)
        {
            if (!_streamingSuccess)
            {
                Log.Info("PCoIP Workspace StreamingSuccess");
                Metric.Emit(Operation.Streaming, MetricResult.Success);
                _streamingSuccess = true;
                _windowManager.OnStreamingStarted();
            }
            _protocolMetricCalculator.NewFrameRefresh(display_id);
            _windowManager.ExecuteOnMainThread(() =>
            {
                _windowManager.RefreshScreen(display_id, new Rectangle(x, y, w, h));
            });
        }
        #endregion

        #region pcoip calls into sdk (south bound)
        /// <summary>
        /// Does nothing until the connection callback has reported CONNECTED. Otherwise it sends
        /// the current window locations and their count with resolution negotiation mode, and the
        /// SDK answers through TopologyCallback.
        /// </summary>
        public void RequestTopology()
        {
            if (!_isConnected)
            {
                return;
            } 
            var topologies = _windowManager.GetPlatformWindowLocations();
            foreach (var t in topologies)
            {
                Log.Info($"RequestTopology {t.ScreenArea}");
            }
            var displaySettings = DroidTopologyCallbackMapper.MapTopologiesToPcoip(topologies);
            PcoipCoreWrapper.pcoip_client_display_topology_request((uint)topologies.Count(), displaySettings,0, PCoIPClientDesktopMode.PCOIP_MODE_RESOLUTION_NEGOTIATION);
        }

        /// <summary>
        /// Extended keys are marked by adding 0x0100 to the scan code; for example, an extended
        /// 0x1D becomes 0x11D. The second argument is 1 for a press here and 0 for a release in
        /// ScanCodeUp.
        /// </summary>
        public void ScanCodeDown(uint scancode, bool isExtended)
        {
            if (isExtended)
            {
                scancode += 0x0100;
            }

            PcoipCoreWrapper.pcoip_client_keyboard_key_send(scancode, 1);
        }

        public void ScanCodeUp(uint scancode, bool isExtended)
        {
            if (isExtended)
            {
                scancode += 0x0100;
            }

            PcoipCoreWrapper.pcoip_client_keyboard_key_send(scancode, 0);
        }

        /// <summary>
        /// Virtual key codes are only logged and never sent; the keyboard reaches PCoIP only as
        /// scan codes or Unicode.
        /// </summary>
        public void VirtualKeyCodeDown(int keycode)
        {
            Log.Info("A keycode Down was sent to PCoIP, which is not supported");
        }

        public void VirtualKeyCodeUp(int keycode)
        {
            Log.Info("A keycode Up was sent to PCoIP, which is not supported");
        }

        /// <summary>
        /// Unicode characters use the same send call as scan codes but pass 3 for a press, and 2
        /// for a release in UnicodeUp.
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
        /// Reports success without changing anything.
        /// </summary>
        public bool SetKeyboardLanguage(string language)
        {
            return true;
        }

        /// <summary>
        /// Calls with an empty or negative agent rectangle are dropped. Otherwise the point is
        /// shifted into agent space with y flipped, then scaled to 0..65535 across the bounding
        /// rectangle. For example, with both rectangles at 0,0,1920,1080 and input 960,270: mappedY
        /// = 1080 - 270 = 810, X = 960*65535/1920 = 32767, and Y = 810*65535/1080 = 49151.
        /// </summary>
        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect, MouseAdapter.MouseButtonPressedState mouseButtonPressedState, MouseAdapter.MouseButtonChanged buttonChanged)
        {
            if (agentPerceivedRect.Width <= 0 || agentPerceivedRect.Height <= 0)
            {
                return;
            }
            _windowManager.ExecuteOnMainThread(() =>
            {
                var displayRect = _windowManager.GetBoundingRectangle();

                int mappedX = agentPerceivedRect.X + x;
                int mappedY = (agentPerceivedRect.Y + agentPerceivedRect.Height) - y; //in agent space y==0 is on the bottom of the screen;

                int protoFormattedX = (mappedX - displayRect.X) * 65535 / displayRect.Width;
                int protoFormattedY = (mappedY - displayRect.Y) * 65535 / displayRect.Height;
            
                // Buttons are combined into a bitmask where left is 1, middle is 2 and right is 4,
                // so left and right held together give 5.
                UInt32 buttonBitmask = 0;
                if (mouseButtonPressedState.LeftPressed)
                {
                    buttonBitmask += 1;
                }
                if (mouseButtonPressedState.MiddlePressed)
                {
                    buttonBitmask += 2;
                }
                if (mouseButtonPressedState.RightPressed)
                {
                    buttonBitmask += 4;
                }

                // The vertical wheel change is sent with its sign reversed.
                PcoipCoreWrapper.pcoip_client_mouse_send_absolute(protoFormattedX, protoFormattedY, -mouseButtonPressedState.MouseWheelChangedY, buttonBitmask);
            });
        }

        /// <summary>
        /// A move is a mouse event with no button change, so it goes through the same mapping and
        /// the same button bitmask.
        /// </summary>
        public void SendMouseMoveEvent(int x, int y, Rectangle agentPerceivedRect,
            MouseAdapter.MouseButtonPressedState mouseButtonPressedState)
        {
            SendMouseEvent(x, y, agentPerceivedRect, mouseButtonPressedState, MouseAdapter.MouseButtonChanged.None);
        }

        /// <summary>
        /// Setting _isDisconnected first makes the SDK's later DISCONNECTED callback get ignored.
        /// The teardown itself runs only while the adapter is initialized, so a second call only
        /// sets the flag again. The work is synchronous, and an already completed task is returned.
        /// </summary>
        public System.Threading.Tasks.Task DisconnectSession()
        {
            _isDisconnected = true;
            if (_isInitialized)
            {
                _isInitialized = false;
                // The lock-key subscriber is cleared before the SDK disconnects, so no
                // keyboard-state callback forwards states from this point on.
                _updateWorkspaceLockKeyStatesAction = null;
                PcoipCoreWrapper.pcoip_client_disconnect();
                _inSessionMetricTracker.Stop();
                _pcoipClipboardManager.RemoveClipboardListener();
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// Nothing is left to shut down: DisconnectSession already tore the session down.
        /// </summary>
        public void ShutDown()
        {
        }

        /// <summary>
        /// The one Android screen is sent as it is, so its location needs no adjustment.
        /// </summary>
        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies) => topologies;
        #endregion

        #region pcoip setup
        /// <summary>
        /// Each call names its log file with a new GUID, inside a pcoip folder under the app's logs
        /// directory. At the verbose protocol level, the SDK gets no file name or folder and the
        /// LOG event level; otherwise it gets the file and the INFO level. A failure is logged and
        /// swallowed, so connection setup still goes on.
        /// </summary>
        private void SetupPcoipLogging()
        {
            try
            {
                var logFileGuid = Guid.NewGuid();
                string logFileName = $"{Common.Entity.Protocols.Pcoip}_{logFileGuid}";
                string logFileFolderLocation = $"{_device.AppDataFolder}logs{System.IO.Path.DirectorySeparatorChar}pcoip";

                Log.Debug($"PCoIP Log File Name: {logFileName}");
                Log.Debug($"PCoIP Log File Location: {logFileFolderLocation}{System.IO.Path.DirectorySeparatorChar}{logFileName}.log");

                if (Log.GetProtocolLogLevel() == ProtocolLogLevel.Verbose)
                {
                    PcoipCoreWrapper.pcoip_client_log_init(null, null, PCoIPEventLevel.PCOIP_EVENT_LEVEL_LOG);
                }
                else
                {
                    PcoipCoreWrapper.pcoip_client_log_init(logFileName, logFileFolderLocation,
                        PCoIPEventLevel.PCOIP_EVENT_LEVEL_INFO);
                }
            }
            catch (Exception e)
            {
                Log.Info("Unable to create folder for pcoip logging", e);
            }
        }
        #endregion

        /// <summary>
        /// The action receives lock-key states mapped from SDK keyboard callbacks;
        /// DisconnectSession sets it back to null.
        /// </summary>
        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action)
        {
            _updateWorkspaceLockKeyStatesAction = action;
        }

        /// <summary>
        /// If either state set is null, nothing is sent. Otherwise each of the four lock keys is
        /// compared and toggled on its own.
        /// </summary>
        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates)
        {
            if (newLockKeyStates == null || existingLockKeyStates == null)
            {
                return;
            }
           
            Log.Debug($"Pcoip Syncing Lock key state CapsLock[{existingLockKeyStates.CapsLock}->{newLockKeyStates.CapsLock}] Numlock[{existingLockKeyStates.NumLock}->{newLockKeyStates.NumLock}] ScrollLock[{existingLockKeyStates.ScrollLock}->{newLockKeyStates.ScrollLock}] Kana[{existingLockKeyStates.Kana}->{newLockKeyStates.Kana}]");
            SyncLockKey(LockKey.CapsLock, newLockKeyStates.CapsLock, existingLockKeyStates.CapsLock);
            SyncLockKey(LockKey.NumLock, newLockKeyStates.NumLock, existingLockKeyStates.NumLock);
            SyncLockKey(LockKey.ScrollLock, newLockKeyStates.ScrollLock, existingLockKeyStates.ScrollLock);
            SyncLockKey(LockKey.Kana, newLockKeyStates.Kana, existingLockKeyStates.Kana);
        }

        /// <summary>
        /// A key is toggled only when its two states differ, by sending one non-extended press and
        /// release of its scan code. For example, CapsLock going from false to true sends one
        /// CapsLock tap. Kana uses the Hiragana scan code, and an unknown key logs a warning and
        /// sends nothing.
        /// </summary>
        private void SyncLockKey(LockKey lockKey, bool toState, bool fromState)
        {
            if (toState == fromState)
            {
                return; // do not need to sync states
            }

            int syncScanCode;
            switch (lockKey)
            {
                case LockKey.CapsLock:
                    syncScanCode = ScanCodesUtil.SCAN_CAPS_LOCK;
                    break;
                case LockKey.NumLock:
                    syncScanCode = ScanCodesUtil.SCAN_NUMLOCK;
                    break;
                case LockKey.ScrollLock:
                    syncScanCode = ScanCodesUtil.SCAN_SCROLLLOCK;
                    break;
                case LockKey.Kana:
                    syncScanCode = ScanCodesUtil.SCAN_JP_Hiragana;
                    break;
                default:
                    Log.Warning("Entered PCoIP SyncLockKey without a valid lock key");
                    return;
            }
            ScanCodeDown((uint)syncScanCode, false);
            ScanCodeUp((uint)syncScanCode, false);
        }

        /// <summary>
        /// Clears the SDK display buffer bound to this window index by TopologyCallback.
        /// </summary>
        public void CleanupResourcesForWindow(int index)
        {
            PcoipCoreWrapper.pcoip_client_display_buffer_clear(index);
        }

        /// <summary>
        /// Returns true only when the SDK returns a nonzero result for the stat; otherwise latency
        /// is 0.
        /// </summary>
        public bool IsSsigCompleted(out long latency)
        {
            return RetrievePcoipMetric(PCoIPClientStatU32DataEnum._PCOIP_CLIENT_STAT_U32_SSIG_COMPLETE_LATENCY, out latency);
        }

        public bool IsStreaming(out long latency)
        {
            return RetrievePcoipMetric(PCoIPClientStatU32DataEnum._PCOIP_CLIENT_STAT_U32_STREAMING_READY_LATENCY, out latency);
        }

        /// <summary>
        /// When the stat can't be read, it returns 0 and raises no event. On success it raises
        /// RTTUpdated with the value cast to int, then returns it.
        /// </summary>
        public long RoundTripTimeLatency()
        {
            var result = RetrievePcoipMetric(PCoIPClientStatU32DataEnum._PCOIP_CLIENT_STAT_U32_ROUND_TRIP_LATENCY, out var latency);

            if (!result)
            {
                return 0;
            }

            RTTUpdated?.Invoke(this, (int)latency);
            return latency;
        }

        /// <summary>
        /// Reads the size of the topology last stored by TopologyCallback.
        /// </summary>
        public long GetTopologySize()
        {
            return _protocolMetricCalculator.TopologiesSize;
        }
        public long GetFPS()
        {
            return _protocolMetricCalculator.CalculateFPS();
        }

        /// <summary>
        /// Allocates a native unsigned int, asks the SDK to fill it and reads the 32-bit value only
        /// when the result is nonzero. The native int is freed on both the success and the failure
        /// path, and latency stays 0 when the read fails.
        /// </summary>
        private bool RetrievePcoipMetric(PCoIPClientStatU32DataEnum operation, out long latency)
        {
            latency = 0;
            var dataPointer = PcoipCoreWrapper.new_unsigned_intp();
            var result = PcoipCoreWrapper.pcoip_client_session_stats_get(operation, dataPointer);

            var retrievalSuccess = result != 0;
            if (retrievalSuccess)
            {
                HandleRef unsafeHandle = SWIGTYPE_p_unsigned_int.getCPtr(dataPointer);
                var value = Marshal.PtrToStructure<UInt32>(unsafeHandle.Handle);
                latency = value;
            }
            PcoipCoreWrapper.delete_unsigned_intp(dataPointer);
            return retrievalSuccess;
        }

        /// <summary>
        /// Returns null; this adapter reports no auto-reconnect state.
        /// </summary>
        public AutoReconnectState GetAutoReconnectState()
        {
            return null;
        }

        public string ConnectionType
        {
            get => "";
        }
    }
}
