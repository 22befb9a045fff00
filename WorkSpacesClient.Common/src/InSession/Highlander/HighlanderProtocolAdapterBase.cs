/*
 * Connects a native remote-display library, reached through IHighlanderWrapper, to the client's
 * window manager and session layers. Client input (mouse, lock keys, keyboard language, screen
 * topology) is first checked against HighlanderProtocolState and then passed to the wrapper.
 * Library callbacks (connection, disconnection, host and network state, frame deltas, host
 * notifications) update that state object, which calls back into the
 * IWspProtocolStateChangeActions members here to drive the window manager. Which SetResource call
 * was made decides the connection path Initialize takes. Subclasses supply connection setup,
 * dirty-rectangle decoding and drawing, mouse coordinate mapping and key handling, and
 * window-manager UI work runs through ExecuteOnMainThread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.Common.Protocol.Wsp;
using static WorkSpacesClient.Common.Constants.Constants;
using WorkSpacesClient.Common.InSession.Highlander.Message;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    public abstract class HighlanderProtocolAdapterBase : IWspProtocolStateChangeActions, ISessionMetricsAdapter
    {
        /// <summary>
        /// Supplies the topology size and frame rate that the ISessionMetricsAdapter members
        /// report.
        /// </summary>
        protected ProtocolMetricsCalculator metricsHelper = new ProtocolMetricsCalculator();

        private IWindowManager _windowManager;
        protected ISessionManager SessionManager;

        protected IHighlanderWrapper _highlanderWrapper;
        protected IHighlanderMessageParser<HighlanderMessageBase> _highlanderMessageParser;
        protected HighlanderPluginLoaderBase _highlanderPluginLoaderBase;
        protected HighlanderProtocolState _state;
        /// <summary>
        /// Holds the last host state whose code matched a defined WspHostStates member. Disconnect
        /// and auto-reconnect handling use it to pick the disconnect reason and the metric code.
        /// Until a defined code arrives it keeps the enum's default value.
        /// </summary>
        private WspHostStates _hostCallbackReasonCode;
        
        protected IDevice _device;
        protected HighlanderResourceSummary _highlanderResource;
        protected PreparedHighlanderResource _wsbrokerResource;
        /// <summary>
        /// Carries keyboard-language changes. Its Enabled flag is set in Connected and cleared in
        /// CleanupClientResources.
        /// </summary>
        protected readonly ProtocolAdapterDispatcher _keyboardEventDispatcher;
        protected Action<LockKeyStates> _updateWorkspaceLockKeyStatesAction;

        protected int fixedImageWidth = 1024, fixedImageHeight = 768;
        protected IntPtr _previousPixelData = IntPtr.Zero;

        /// <summary>
        /// Set only once ApplyScreenLayout has run on the main thread. RequestTopology sends
        /// nothing to the library before then.
        /// </summary>
        protected bool _sizeCallbackOnce;
        /// <summary>
        /// Guards the one-time streaming-started handling in ScreenDeltaCallback. It is separate
        /// from _state.StreamingSuccess, which IsStreaming reads.
        /// </summary>
        protected bool _streamingSuccess;

        protected string _password;
        public bool SafeTerminateAfterExit => false;

        protected HighlanderProtocolAdapterBase(IWindowManager windowManager, ISessionManager sessionManager, IDevice device, IHighlanderWrapper highlanderWrapperCommon, IHighlanderMessageParser<HighlanderMessageBase> highlanderMessageParser)
        {
            _windowManager = windowManager;
            SessionManager = sessionManager;
            _keyboardEventDispatcher = new ProtocolAdapterDispatcher();
            _device = device;
            _highlanderWrapper = highlanderWrapperCommon;
            _highlanderMessageParser = highlanderMessageParser;
            // The state object gets this adapter as its action target, so its transitions call
            // back into Connected, CleanupClientResources and the other action methods below.
            _state = new HighlanderProtocolState(windowManager, this);
        }

        protected void SetLogLocation()
        {
            // A fresh GUID per call gives each session its own log file inside the shared folder,
            // so earlier logs are not overwritten.
            var guid = Guid.NewGuid().ToString();
            var logFolder = System.IO.Path.Combine(_device.AppDataFolder, "logs", HighlanderConstants.HighlanderLogFolder);
            var logfileLocation = System.IO.Path.Combine(logFolder, HighlanderConstants.HighlanderLogFolder + "_" + guid + ".log");
            try
            {
                if (!System.IO.Directory.Exists(logFolder))
                {
                    System.IO.Directory.CreateDirectory(logFolder);
                }
            }
            catch (Exception ex)
            {
                // A failure to create the folder is only logged. The library is still given the
                // file path, and it may then be unable to write there.
                Log.Info(Log.LogMarker.WSPLogs, $"Unable to create log folder for WSB: {ex}");
            }

            _highlanderWrapper.set_option(HighlanderConstants.SetOptionLogFolder, logfileLocation);
        }
        protected void SetOptionControlSchemeChannel(string value)
        {
            _highlanderWrapper.set_option(HighlanderConstants.SetOptionControlSchemeChannel, value);
        }
        /// <summary>
        /// The library laid the screens out anew (its layout mapped by the platform's binding): each
        /// window gets its area and a view of that size, and frames are drawn from then on.
        /// </summary>
        protected void ApplyScreenLayout(List<Topology> topologies)
        {
            // The layout is applied on the main thread. Topology entry i is applied to window
            // index i after the windows are reordered to match the list. Each view is placed at
            // origin 0,0 with the screen area's size. The flag is set inside the lambda, so
            // topology requests stay suppressed until this work has actually run.
            _windowManager.ExecuteOnMainThread(() =>
            {
                _windowManager.RealignWindowOrderBasedOnRetrievedTopologies(topologies);
                for (var index = 0; index < topologies.Count; index++)
                {
                    var area = topologies[index].ScreenArea;
                    _windowManager.SetAgentPerceivedWindowDimension(index, area);
                    _windowManager.UpdateWindowViewSize(index, new Rectangle(0, 0, area.Width, area.Height));
                }
                _sizeCallbackOnce = true;
            });
        }
        private int GetWSPLogLevelInt()
        {
            // The client's Debug protocol level maps to library level 3, and every other level
            // maps to 2.
            return Log.GetProtocolLogLevel() == ProtocolLogLevel.Debug ? 3 : 2;
        }

        #region IProtocolAdapter
        public virtual void Initialize()
        {
            using (new PerformanceMarker("Initialize_WSPProtocolAdapter"))
            {
                _windowManager.StartTransitionView();

                Log.Debug("In initialize of WSP");
                // A prepared broker resource takes precedence over a resource summary. When
                // neither was set through SetResource, the connection is configured from settings.
                if (_wsbrokerResource != null)
                {
                    InitializeConnectionUsingWsBrokerResource();
                }
                else if (_highlanderResource != null)
                {
                    InitializeConnection();
                }
                else
                {
                    InitializeTripleConnectionViaConfig();
                }

                Log.Debug("Initialize of WSP completed");
            }
            // The log level is applied after the connection path has been chosen, outside the
            // performance marker.
            _highlanderWrapper.set_log_level(GetWSPLogLevelInt());
        }
        public void SetResource(HighlanderResourceSummary resource)
        {
            _highlanderResource = resource;
        }
        public void SetResource(PreparedHighlanderResource resource)
        {
            _wsbrokerResource = resource;
        }
        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action)
        {
            _updateWorkspaceLockKeyStatesAction = action;
        }
        public void ShutDown()
        {
        }
        public void Dispose()
        {
            // Only the prepared broker resource is disposed here. The summary resource is left as
            // it is.
            _wsbrokerResource?.Dispose();
        }
        public System.Threading.Tasks.Task DisconnectSession()
        {
            // Only records the request in the state object and returns a finished task. The state
            // transitions carry out the actual teardown.
            _state.UserInitiatedDisconnectCalled();
            return System.Threading.Tasks.Task.CompletedTask;
        }
        public void RequestTopology()
        {
            if (!_state.CanInteractWithSdk()) { return; }

            if (!_sizeCallbackOnce) { return; }

            // A null list is read as the windows being gone, for example while the session closes,
            // so nothing is sent.
            var topologyList = _windowManager.GetProtocolTopologies();
            if (topologyList == null)
            {
                Log.Info(Log.LogMarker.WSPLogs, $"Found no available windows on resize, potentially session is closing");
                return;
            }

            // Builds a readable line for the debug log only. The library gets the list itself.
            var answer = string.Empty;
            foreach (var t in topologyList)
            {
                answer += $"[Screen {t.ScreenArea} Primary:{t.IsPrimary} Rotation: {t.Rotation}]";
            }
            Log.Debug("Sending To WSP Topology: " + answer);
            _highlanderWrapper.request_screen_layout(topologyList);
        }
        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect, MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged)
        {
            if (!_state.CanInteractWithSdk()) { return; }

            // this function calculates mouse position relative to agent perceived resolution
            CalculateMousePos(x, y, agentPerceivedRect, out int mousex, out int mousey);

            // variable will dictate mouse button and state
            int wspButtonState = 0;
            bool isButtonDown = false;

            // Library button codes: Left is 1, Right is 2, Middle is 3. None leaves the code at 0,
            // which sends a plain position update. Wheel takes a separate path and returns before
            // any position or button is sent.
            switch (buttonChanged)
            {
                case MouseButtonChanged.Left:
                    wspButtonState++;
                    isButtonDown = mouseButtonPressedState.LeftPressed;
                    break;
                case MouseButtonChanged.Middle:
                    wspButtonState += 3;
                    isButtonDown = mouseButtonPressedState.MiddlePressed;
                    break;
                case MouseButtonChanged.Right:
                    wspButtonState += 2;
                    isButtonDown = mouseButtonPressedState.RightPressed;
                    break;
                case MouseButtonChanged.Wheel:
                    SendMouseWheel(mouseButtonPressedState.MouseWheelChangedPreciseX, mouseButtonPressedState.MouseWheelChangedPreciseY);
                    return;
                case MouseButtonChanged.None:
                default:
                    break;
            }
            // Example: a right-button press gives send_mouse_button(x, y, 2, 1), and the matching
            // release gives send_mouse_button(x, y, 2, 0).
            if (wspButtonState == 0)
            {
                _highlanderWrapper.send_mouse_position(mousex, mousey);
            }
            else
            {
                _highlanderWrapper.send_mouse_button(mousex, mousey, wspButtonState, isButtonDown ? 1 : 0);
            }
        }
        public void SendMouseMoveEvent(int x, int y, Rectangle agentPerceivedRect, MouseButtonPressedState mouseButtonPressedState)
        {
            // A move is sent as an event with no changed button, so it always ends in
            // send_mouse_position.
            SendMouseEvent(x, y, agentPerceivedRect, mouseButtonPressedState, MouseButtonChanged.None);
        }

        private void SendMouseWheel(int deltaX, int deltaY)
        {
            if (!_state.CanInteractWithSdk()) { return; }

            // Sends the precise wheel deltas for both axes unchanged.
            _highlanderWrapper.send_mouse_scroll(deltaX, deltaY);
        }

        // after connection, we sync lock key based on existing lockkeystates
        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates)
        {
            // If either snapshot is missing, nothing is synced and nothing is logged.
            if (newLockKeyStates == null || existingLockKeyStates == null)
            {
                return;
            }

            Log.Debug(Log.LogMarker.WSPLogs,
                $"WSP Syncing Lock key state CapsLock[{existingLockKeyStates.CapsLock}->{newLockKeyStates.CapsLock}] " +
                $"Numlock[{existingLockKeyStates.NumLock}->{newLockKeyStates.NumLock}] " +
                $"ScrollLock[{existingLockKeyStates.ScrollLock}->{newLockKeyStates.ScrollLock}] " +
                $"Kana[{existingLockKeyStates.Kana}->{newLockKeyStates.Kana}]");

            // Each of the four keys is passed to the subclass, together with whether its state
            // differs between the two snapshots. The subclass decides what to send for a changed
            // or unchanged key.
            SyncLockKey(LockKey.CapsLock, newLockKeyStates.CapsLock != existingLockKeyStates.CapsLock);
            SyncLockKey(LockKey.NumLock, newLockKeyStates.NumLock != existingLockKeyStates.NumLock);
            SyncLockKey(LockKey.ScrollLock, newLockKeyStates.ScrollLock != existingLockKeyStates.ScrollLock);
            SyncLockKey(LockKey.Kana, newLockKeyStates.Kana != existingLockKeyStates.Kana);
        }

        public void UnicodeDown(char unicodeCharacter)
        {
            // Unicode input is dropped here and only logged. Key input reaches the library through
            // VirtualKeyCodeDown and VirtualKeyCodeUp.
            Log.Info(Log.LogMarker.WSPLogs, "A unicode Down was sent to WSP, which is not supported");
        }

        public void UnicodeUp(char unicodeCharacter)
        {
            Log.Info(Log.LogMarker.WSPLogs, "A unicode Up was sent to WSP, which is not supported");
        }

        public bool SetKeyboardLanguage(string language)
        {
            if (!_state.CanInteractWithSdk())  { return false; }

            // The change goes through the keyboard dispatcher, so true means the request was
            // handed to the dispatcher, not that the library has applied it.
            _keyboardEventDispatcher.Dispatch(() =>
            {
                _highlanderWrapper.set_keyboard_language(language);
            }
            );
            return true;
        }

        #endregion IProtocolAdapter

        #region IWspProtocolStateChangeActions
        protected virtual void ConnectionCallback()
        {
            Log.Info(Log.LogMarker.WSPLogs, "Connected to WSP");
            // The state object decides whether this leads to the Connected action below.
            _state.Connected();
        }
        public void Connected()
        {
            // Keyboard dispatch is enabled before the transition view ends. The lock-key callback
            // is then invoked with a newly constructed LockKeyStates, so the caller can resync
            // keys.
            _keyboardEventDispatcher.Enabled = true;
            _windowManager.ExecuteOnMainThread(() =>
            {
                Log.Debug("Ending transition view");
                _windowManager.EndTransitionView();
            }
            );
            _updateWorkspaceLockKeyStatesAction?.Invoke(new LockKeyStates());
        }

        protected virtual void DisconnectionCallback(int reasonCode)
        {
            Log.Info(Log.LogMarker.WSPLogs, string.Format($"Disconnection Callback Begin ThreadId:{System.Threading.Thread.CurrentThread.ManagedThreadId}, DisconnectCallback:{reasonCode}"));
            // The transition is delegated to the state object, which drives the cleanup and
            // disconnect actions.
            _state.DisconnectCallbackCalled();
            Log.Info("Disconnection Callback End");
        }

        protected void ClosePlugins()
        {
            try
            {
                Log.Info(Log.LogMarker.WSPLogs, "Plugin cleanup started");
                _highlanderPluginLoaderBase.CleanUpPlugins();
                Log.Info(Log.LogMarker.WSPLogs, "Plugin cleanup completed");
            }
            catch (Exception ex)
            {
                // Catching because WSP crashes otherwise and 
                // it was getting difficult to debug.
                Log.Error(Log.LogMarker.WSPLogs, $"WSP Plugin Cleanup Failed. Cannot trust. At this point application must crash. {ex}");
                // The exception is rethrown, so it reaches whoever called CleanupClientResources.
                // By then the keyboard dispatcher has already been disabled and the lock-key
                // callback cleared.
                throw;
            }

        }
        public void BeginProtocolInitiatedDisconnect()
        {
            // The disconnect reason and the metric both come from the last defined host state that
            // HostStateCallback recorded.
            _windowManager.CloseInSession(_hostCallbackReasonCode.toDisconnectReason());
            Metric.EmitDisconnectMetric((int)_hostCallbackReasonCode, SdkVersion.SdkVersionNumber, Entity.Protocols.Highlander);
        }

        public void BeginWsAuthFailureDisconnect()
        {
            _windowManager.CloseInSession(DisconnectReason.WsAuthFailure);
        }

        public void SendDisconnectToSdk()
        {
            // Tells the library to disconnect. The state object decides when this action runs.
            _highlanderWrapper.cgcl_disconnect();
        }
        public void CleanupClientResources()
        {
            // Input is stopped and the callback is dropped before the plugins are closed, so no
            // keyboard work is dispatched during plugin teardown.
            _keyboardEventDispatcher.Enabled = false;
            _updateWorkspaceLockKeyStatesAction = null;
            ClosePlugins();
        }

        public void DisconnectCompleted()
        {
            _windowManager.DisconnectComplete();
        }
        public void CleanupResourcesForWindow(int index)
        {
            // The frame buffer is released only while connected and not yet disconnected.
            if (!_state.Disconnected && _state.IsConnected)
            {
                _highlanderWrapper.release_frame_buffer(index);
            }
        }
        protected void ScreenDeltaCallback(uint screen_index, IntPtr frame_buffer, IntPtr dirty_rects, uint num_dirty_rects)
        {
            if (!_state.CanInteractWithSdk()) { return; }
            // The first frame that passes the state check marks streaming as started. It emits the
            // success metric once, notifies the window manager and moves the state to streaming.
            if (!_streamingSuccess)
            {
                Log.Info(Log.LogMarker.WSPLogs, "WSP Workspace StreamingSuccess");
                Metric.Emit(Operation.Streaming, MetricResult.Success);
                _streamingSuccess = true;
                _windowManager.OnStreamingStarted();
                _state.InStreaming();
            }

            Rectangle? rect;
            try
            {
                // If the subclass throws while reading the dirty rectangles, for example when none
                // were sent, rect becomes null and the subclass's update gets no dirty area.
                rect = GetFinalRect(dirty_rects, (int)num_dirty_rects);
            }
            catch (Exception)
            {
                Log.Info(Log.LogMarker.WSPLogs, "Received no dirtyRectangles, falling back to default");
                rect = null;
            }

            UpdateDisplayInDirtyRect((int)screen_index, frame_buffer, rect);
        }
        protected bool NetworkStateCallback(int networkState)
        {
            // Enum.GetName returns null for an undefined value, so unknown codes are logged as
            // "unknown" with their number.
            var reasonString = Enum.GetName(typeof(WspNetworkStates), networkState) ?? "unknown";
            Log.Info(Log.LogMarker.WSPLogs, $"NetworkStateCallback NetworkState:{reasonString}:{networkState}, ThreadId:{System.Threading.Thread.CurrentThread.ManagedThreadId}, Overlay={ShowingOverlay}");

            // The ShowingOverlay checks make repeated content-lost or connected notifications
            // no-ops. The callback returns true whichever branch runs.
            if (networkState == (int)WspNetworkStates.NETWORK_STATE_CONTENT_LOST && !ShowingOverlay)
            {
                ShowOverlayScreen();
            }
            else if (networkState == (int)WspNetworkStates.NETWORK_STATE_CONNECTED && ShowingOverlay)
            {
                HideOverlayScreen();
            }
            return true;
        }

        private void HideOverlayScreen()
        {
            // The flag is cleared right away, before the UI work is queued, so a following network
            // callback already sees the new value.
            ShowingOverlay = false;
            // The hop through Task.Run keeps the library's callback thread from waiting on the
            // main thread. The logged flag is read when the queued work runs, so it can differ
            // from the value set here.
            System.Threading.Tasks.Task.Run(() =>
            {
                _windowManager.ExecuteOnMainThread(() =>
                {
                    Log.Info(Log.LogMarker.WSPLogs, $"Hiding Overlay:{ShowingOverlay}");
                    _windowManager.EndReconnectSession();
                });
            });
        }
        private void ShowOverlayScreen()
        {
            // Set right away so that later content-lost callbacks skip this and the next connected
            // callback hides the overlay.
            ShowingOverlay = true;
            System.Threading.Tasks.Task.Run(() =>
            {
                _windowManager.ExecuteOnMainThread(() =>
                {
                    Log.Info(Log.LogMarker.WSPLogs, $"Showing Overlay:{ShowingOverlay}");
                    _windowManager.BeginReconnectSession();
                });
            });
        }
        protected virtual void HostStateCallback(int reasonCode)
        {
            // The state object is told about every code. Only codes defined in WspHostStates
            // replace the stored disconnect reason.
            _state.HostStatusCallbackCalled(reasonCode);
            if (Enum.IsDefined(typeof(WspHostStates), reasonCode))
            {
                _hostCallbackReasonCode = (WspHostStates)reasonCode;
            }
            var reasonString = Enum.GetName(typeof(WspHostStates), reasonCode) ?? "unknown";
            Log.Info(Log.LogMarker.WSPLogs, $"HostStateCallback called reasoncode:{reasonString}:{reasonCode} ThreadId:{System.Threading.Thread.CurrentThread.ManagedThreadId}");
        }
        #endregion

        #region host2guest messaging
        protected void NotificationCallBack(IntPtr data)
        {
            try
            {
                // The native buffer is read as a null-terminated ANSI string before parsing.
                var message = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(data);

                var parsedMessage = _highlanderMessageParser.ParseMessage(message);

                if (parsedMessage is HighlanderPolicyMessage policyMessage)
                {
                    Log.Info(Log.LogMarker.WSPLogs, "Received policy from WSP : " + message);
                    // Older policy names are remapped first, so the plugins and the reconnect
                    // settings both see only the newer names.
                    var mappedPolicies = RemapPolicies(policyMessage.Data);

                    // the policy name has changed in HLV3. Respond to both the policy names
                    _highlanderPluginLoaderBase.LoadPluginsWithPolicies(mappedPolicies);
                    UpdateStateWithReconnectPolicyInfo(mappedPolicies);
                }
                else if (parsedMessage is HighlanderReconnectTokenMessage reconnectTokenMessage)
                {
                    Log.Info(Log.LogMarker.WSPLogs, "Received reconnect token");
                    // The token is stored on the current reconnect state, and its receipt is
                    // acknowledged to the library.
                    _state.AutoReconnectState.ReconnectToken = reconnectTokenMessage.Data;
                    _highlanderWrapper.send_reconnect_acknowledgement();
                }
                else
                {
                    Log.Info(Log.LogMarker.WSPLogs, "Received unknown message");
                }
            }
            catch (WorkspacesClientException ex)
            {
                // Only WorkspacesClientException is caught here. Any other exception from parsing
                // or plugin loading leaves this callback.
                Log.Error(Log.LogMarker.WSPLogs, $"Unable to parse the WSP message. The message is either impaired or not a known message type. {ex}");
            }
        }

        private void UpdateStateWithReconnectPolicyInfo(Dictionary<string, int> highlanderPolicies)
        {
            // A missing policy and a value of 0 are treated alike. Example: {reconnect policy: 1,
            // timeout policy: 0} gives enabled = true with the default timeout of 10.
            var automaticReconnectPolicyEnabled = false;
            var automaticReconnectTimeout = 10; //default
            if (highlanderPolicies.TryGetValue(MessageConstant.AUTOMATIC_RECONNECT_POLICY_NAME, out var policyValue) && policyValue != 0)
            {
                Log.Info(Log.LogMarker.WSPLogs, "Auto reconnect is enabled.");
                automaticReconnectPolicyEnabled = true;
            }
            if (highlanderPolicies.TryGetValue(MessageConstant.AUTOMATIC_RECONNECT_TIMEOUT_POLICY_NAME, out var reconnectTimeoutValue) && reconnectTimeoutValue != 0)
            {
                automaticReconnectTimeout = highlanderPolicies[MessageConstant.AUTOMATIC_RECONNECT_TIMEOUT_POLICY_NAME];
            }
            // we already received a reconnect token ack. So we will store it manually
            var previousReconnectValue = _state.AutoReconnectState.ReconnectToken;
            // The whole reconnect state is replaced. The token saved just before is copied back,
            // so a token that arrived before the policies is not lost.
            _state.AutoReconnectState = new AutoReconnectState(automaticReconnectPolicyEnabled, automaticReconnectTimeout);
            _state.AutoReconnectState.ReconnectToken = previousReconnectValue;
        }
        #endregion

        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies)
        {
            // The areas are changed in place and the same list is returned.
            foreach (var t in topologies)
            {
                //WSP requires screen resolution (in all displays) to be multiples of 8, if it is not
                //then we compute the closest multiple of 8 and change the topology because WSP throws an error otherwise
                int multiples = 8;
                if (t.ScreenArea.Width % multiples == 0 && t.ScreenArea.Height % multiples == 0)
                {
                    continue;
                }

                Log.Info(Log.LogMarker.WSPLogs, $"Topology is not a multiple of:{multiples}, width:{t.ScreenArea.Width} and height:{t.ScreenArea.Height}. Resizing...");

                var modifiedWidth = t.ScreenArea.Width;
                var modifiedHeight = t.ScreenArea.Height;

                if (t.ScreenArea.Width % multiples != 0)
                {
                    // Each dimension is rounded down to a multiple of 8, and X and Y are kept.
                    // Example: 1366x768 becomes 1360x768, and 1920x1079 becomes 1920x1072.
                    modifiedWidth = t.ScreenArea.Width - (t.ScreenArea.Width % multiples);
                }
                if (t.ScreenArea.Height % multiples != 0)
                {
                    modifiedHeight = t.ScreenArea.Height - (t.ScreenArea.Height % multiples);
                }
                t.ScreenArea = new Rectangle(t.ScreenArea.X, t.ScreenArea.Y, modifiedWidth, modifiedHeight);
            }
            return topologies;
        }

        protected Dictionary<string, int> RemapPolicies(Dictionary<string, int> policies)
        {
            // Works on a copy, so the caller's dictionary stays unchanged.
            var remappedPolicies = new Dictionary<string, int>(policies);
            foreach (var pair in MessageConstant.PolicyPluginsNameMap)
            {
                var v1PolicyName = MessageConstant.POLICY_PREFIX + pair.Key;
                // For each name pair, the prefixed old name is replaced by the prefixed new name,
                // which takes the old value. If the new name is already present, its value wins
                // and the old entry is just removed. Example: {P+a:1, P+b:0} with map a->b gives
                // {P+b:0}.
                if (remappedPolicies.ContainsKey(v1PolicyName))
                {
                    var v2PolicyName = MessageConstant.POLICY_PREFIX + pair.Value;
                    if (!remappedPolicies.ContainsKey(v2PolicyName))
                    {
                        remappedPolicies.Add(v2PolicyName, policies[v1PolicyName]);
                    }
                    remappedPolicies.Remove(v1PolicyName);
                }
            }
            return remappedPolicies;
        }

        #region abstract
        /// <summary>
        /// GetFinalRect may throw, and ScreenDeltaCallback then passes a null rectangle to
        /// UpdateDisplayInDirtyRect. CalculateMousePos maps client coordinates into the
        /// agent-perceived rectangle.
        /// </summary>
        protected abstract Rectangle GetFinalRect(IntPtr dirtyRectanglesPtr, int numberOfRectangles);
        protected abstract void UpdateDisplayInDirtyRect(int index, IntPtr data, Rectangle? dirtyRect);
        public abstract void InitializeConnectionUsingWsBrokerResource();
        public abstract void InitializeConnection();
        public abstract void InitializeTripleConnectionViaConfig();
        protected abstract void SyncLockKey(LockKey lockKey, bool stateChanged);
        protected abstract void CalculateMousePos(int x, int y, Rectangle agentPerceivedRect, out int mousex, out int mousey);
        public abstract void VirtualKeyCodeUp(int keycode);
        public abstract void VirtualKeyCodeDown(int keycode);
        #endregion abstract


        public bool IsSsigCompleted(out long latency)
        {
            // Reports whether the state is connected, along with the latency the state object has
            // recorded.
            latency = _state.CurrentSSIGLatency;
            return _state.IsConnected;
        }

        public bool IsStreaming(out long latency)
        {
            latency = _state.CurrentStreamingLatency;
            // Uses the state object's streaming flag, not the local _streamingSuccess field.
            return _state.StreamingSuccess;
        }

        protected bool ShowingOverlay { get; set; }

        public long RoundTripTimeLatency()
        {
            // The value comes straight from the library with no conversion.
            return _highlanderWrapper.get_session_rtt();
        }
        long ISessionMetricsAdapter.GetTopologySize()
        {
            return metricsHelper.TopologiesSize;
        }
        long ISessionMetricsAdapter.GetFPS()
        {
            return metricsHelper.CalculateFPS();
        }

        public bool ShuttingDown { set { } }
        public AutoReconnectState GetAutoReconnectState()
        {
            // Returns the state object's current reconnect state, which
            // UpdateStateWithReconnectPolicyInfo replaces whenever policies arrive.
            return _state.AutoReconnectState;
        }

        public string Name { get => "Highlander"; }

        public void PrepareForAutoReconnect(AutoReconnectState autoReconnectState)
        {
            // Showing the overlay sets ShowingOverlay, so a later connected network state hides it
            // again. The reason and the metric use the last recorded host state, as in a
            // protocol-initiated disconnect.
            ShowOverlayScreen();
            _windowManager.PrepareForWSPAutoReconnect(_hostCallbackReasonCode.toDisconnectReason(), autoReconnectState);
            Metric.EmitDisconnectMetric((int)_hostCallbackReasonCode, SdkVersion.SdkVersionNumber, Entity.Protocols.Highlander);
        }

        public void SetMetricsTracker(IInSessionMetricTracker tracker)
        {
            // The tracker is held by the state object, which records the latencies read by
            // IsSsigCompleted and IsStreaming.
            _state.SetMetricTracker(tracker);
        }
    }
}
