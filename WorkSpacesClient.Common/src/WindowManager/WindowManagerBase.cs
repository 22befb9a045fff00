/*
 * Keeps the list of streaming windows for a remote session and ties them to the protocol layer,
 * app state, settings and menus, while subclasses supply main-thread dispatch, screen lists and
 * window creation. Each window's list index is the window index that protocol calls use, and
 * topologies flow from window locations through DPI scaling, platform and protocol adjustment,
 * then alignment. Every session close funnels into CloseInSession, which admits one close at a
 * time, picks an effective reason, disconnects, removes windows and navigates. Auto-reconnect is
 * staged: PrepareForWSPAutoReconnect stores state, a SafeTerminate state change starts allocation,
 * and success rebuilds the session through the session factory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.WindowManager
{
    /// <summary>
    /// Generic over the concrete window type so subclasses keep their own window class while this
    /// base holds the shared session logic; T must be a reference type implementing
    /// IStreamingWindow, which lets the lookups below compare windows against null.
    /// </summary>
    public abstract class WindowManagerBase<T> : IWindowManager, IMainThread, IAppState where T : class, IStreamingWindow
    {
        protected readonly IStateManager _stateManager;
        protected readonly IInSessionRouter _inSessionRouter;
        protected readonly DisconnectEvent _disconnectEvent;
        protected readonly ProtocolManager _protocolManager;
        protected readonly IDialogService _dialogService;
        protected readonly ISettingsInteractor _settingsInteractor;
        protected readonly InSessionInteractor _inSessionInteractor;
        protected readonly MenuInteractor _menuInteractor;
        protected readonly ISessionManager _sessionManager;
        protected readonly ConnectAttemptTracker _connectAttempt;
        protected readonly IResourceManager _resourceManager;

        /// <summary>
        /// Set by SetupInSession and SetupInSessionForAutoReconnect and cleared by
        /// CleanupSessionAdapters; while it is null, TopologyChanged and both toggle methods return
        /// without doing anything.
        /// </summary>
        protected TopologyChangedHandler _topologyChangedHandler;
        /// <summary>
        /// The list index of each window is the window index that protocol callbacks pass to
        /// GetImageBuffer, UpdateWindowViewSize, RefreshScreen and the other per-window accessors,
        /// so reordering the list changes which monitor receives which pixels.
        /// </summary>
        protected List<T> _sessionWindows;

        /// <summary>
        /// Guards _pendingSelfServiceAction, _closeInSessionInProgress and
        /// _cachedClientDisconnectReason, since close requests can arrive from protocol callbacks,
        /// pool threads and the main thread.
        /// </summary>
        private readonly object _selfServiceActionLock = new object();
        /// <summary>
        /// A reboot, rebuild, terminate or compute-type change recorded here outranks any later
        /// non-self-service reason until ClearPendingSelfServiceAction resets it, two seconds after
        /// a close finishes.
        /// </summary>
        private DisconnectReason? _pendingSelfServiceAction = null;
        /// <summary>
        /// True while a close is being processed; CloseInSession drops any call that arrives while
        /// it is set.
        /// </summary>
        private bool _closeInSessionInProgress = false;

        public delegate void CtrlAltDelHandler();
        /// <summary>
        /// Only stored and cleared in this class; the wrapped action is supplied through
        /// SetCtrlAltDelHandler.
        /// </summary>
        protected CtrlAltDelHandler ctrlAltDelHandler;

        public bool ShouldDisablePopUp { get; set; } = false;

        /// <summary>
        /// Holds the first non-user-initiated reason seen in the current session;
        /// HandleNonUserInitiatedClientDisconnectReason reads and writes it.
        /// </summary>
        protected DisconnectReason _cachedClientDisconnectReason = DisconnectReason.UserInitiated;

        /// <summary>
        /// Used only when an auto-reconnect succeeds to build the new session, so it has to be set
        /// through SetSessionFactory before AttemptWSPAutoReconnect completes its allocation.
        /// </summary>
        private ISessionFactory _sessionFactory;
        
        // Auto-reconnect state tracking
        private AutoReconnectState _wspAutoReconnectState;
        /// <summary>
        /// Set by PrepareForWSPAutoReconnect; while true, WorkspaceStateChange starts a reconnect
        /// on SafeTerminate and CloseInSessionInternal skips navigation. It is cleared when the
        /// attempt succeeds or fails, or when a close arrives that does not cancel the token.
        /// </summary>
        private bool _wspAutoReconnectInProgress = false;
        /// <summary>
        /// Replaced by a new source at the start of every reconnect attempt; a user-initiated close
        /// cancels it through CancelWSPAutoReconnectIfUserInitiated.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Subclasses must run the action on the UI thread; window changes, dialog closes and
        /// router navigation started from pool threads all go through it.
        /// </summary>
        public abstract void ExecuteOnMainThread(Action action);
        public abstract List<LocalScreen> GetScreens();
        public abstract void showForm();
        public abstract void recoverFullScreenOnSelectedMonitorsMode();

        /// <summary>
        /// Implementations must add the new window to _sessionWindows, because EnterFullScreenMode
        /// positions windows by list index and EnterSingleWindowMode reads index 0 right after
        /// calling this.
        /// </summary>
        protected abstract void CreateSessionWindow(WindowPosition windowPosition);

        protected abstract void updateSessionWindow();

        public abstract void EnterFullScreenSingleMonitorMode();

        public abstract void cleanUpPopups();

        protected WindowManagerBase(IStateManager stateManager,
                                    IInSessionRouter inSessionRouter,
                                    DisconnectEvent disconnectEvent,
                                    ProtocolManager protocolManager,
                                    IDialogService dialogService,
                                    ISettingsInteractor settingsInteractor,
                                    MenuInteractor menuInteractor,
                                    ISessionManager sessionManager,
                                    InSessionInteractor insessionInteractor,
                                    ConnectAttemptTracker connectAttempt,
                                    IResourceManager resourceManager)
        {
            _stateManager = stateManager;
            _inSessionRouter = inSessionRouter;
            _disconnectEvent = disconnectEvent;
            _protocolManager = protocolManager;
            _dialogService = dialogService;
            _settingsInteractor = settingsInteractor;
            _menuInteractor = menuInteractor;
            _sessionManager = sessionManager;
            _inSessionInteractor = insessionInteractor;
            _resourceManager = resourceManager;

            _sessionWindows = new List<T>();
            // Both subscriptions last for the lifetime of the instance; the protocol handler
            // marshals to the main thread itself, while the state handler runs on whichever thread
            // raises the event.
            _stateManager.StateChanged += WorkspaceStateChange;
            _connectAttempt = connectAttempt;

            _protocolManager.ProtocolStateChanged += ProtcoStateChanged;
        }

        public IProtocolAdapter GetProtocol()
        {
            // Pass-through to the protocol manager; no adapter is cached here, so each call sees
            // the adapter currently set.
            return _protocolManager.GetProtocolAdapter();
        }

        private void ProtcoStateChanged(object sender, ProtocolState state)
        {
            // Protocol state changes are raised by the protocol layer, so the whole reaction is
            // marshalled to the UI thread before any window or app state is touched.
            ExecuteOnMainThread(() =>
            {
                Log.Debug($"Protocol new State: {state}");
                switch (state)
                {
                    // Connected and Streaming both hide the transition view; any state not listed
                    // in this switch falls to default and shows it with the pending message.
                    case ProtocolState.Connected:
                    case ProtocolState.Streaming:
                        EndTransitionView(); 
                        break;
                    // Each disconnect case sets one of the two flags true and the other false, so
                    // after either case exactly one of Disconnecting and Disconnected is set.
                    case ProtocolState.Disconnecting:
                        UpdateAppState(WorkspaceAppState.Disconnecting, true);
                        UpdateAppState(WorkspaceAppState.Disconnected, false);
                        break;
                    case ProtocolState.Disconnected:
                        UpdateAppState(WorkspaceAppState.Disconnecting, false);
                        UpdateAppState(WorkspaceAppState.Disconnected, true);
                        break;
                    default:
                        StartTransitionView();
                        break;
                }
            });
        }

        private void WorkspaceStateChange(object sender, StateManagerArgs arg)
        {
            Log.Debug($"WorkspaceStateChange: {arg.UpdatingState}");

            // When host reports SAFE_TERMINATE complete and we're in the middle of auto-reconnect,
            // trigger the pre-session for auto-reconnect
            if (arg.UpdatingState == WorkspaceAppState.SafeTerminate && 
                _stateManager.WorkspaceAppStates[WorkspaceAppState.SafeTerminate] &&
                _wspAutoReconnectInProgress)
            {
                Log.Debug("Triggering auto-reconnect");
                // The indexer check confirms SafeTerminate is now true rather than just changed;
                // the reconnect runs on the thread pool so this event handler returns at once, and
                // it uses the state saved by PrepareForWSPAutoReconnect.
                Task.Run(() => AttemptWSPAutoReconnect(_wspAutoReconnectState));
            }
        }

        /// <summary>
        /// Hook called after the window mode is applied and before the setup adapter is
        /// initialised, on both first setup and auto-reconnect; the base implementation does
        /// nothing.
        /// </summary>
        protected virtual void OnInSessionWindowShown()
        {
        }

        /// <summary>
        /// Identity by default; GetProtocolTopologies calls it between the DPI-scaled window
        /// locations and the protocol adapter's adjustment.
        /// </summary>
        protected virtual List<Topology> AdjustScreenLocationsBasedOnPlatform(List<Topology> topologies)
        {
            return topologies;
        }

        /// <summary> This will only get called during auto-reconnect. </summary>
        public void SetSessionFactory(ISessionFactory sessionFactory)
        {
            Log.Debug("Setting Session factory");
            _sessionFactory = sessionFactory;
        }


        // Whenever we start a new session we need to update channel adapters with a new vision of state and such.
        protected void SetupInSession(TopologyChangedHandler topologyChangedHandler)
        {
            _topologyChangedHandler = topologyChangedHandler;
            // The cached client reason is reset to UserInitiated on each new session, so a reason
            // from the previous session does not leak into this one.
            _cachedClientDisconnectReason = DisconnectReason.UserInitiated;

            // The saved settings choose the mode in fixed priority: all-monitor full screen, then
            // single-monitor, then selected monitors, then windowed; only the first flag that is
            // true is applied.
            if (_settingsInteractor.IsWindowFullScreen)
            {
                EnterFullScreenMode();
            }
            else if (_settingsInteractor.IsWindowFullScreenSingleMonitor)
            {
                EnterFullScreenSingleMonitorMode();
            }
            else if (_settingsInteractor.IsWindowFullScreenOnSelectedMonitors)
            {
                // Passing false means no forced topology change; on this path the saved
                // selected-monitors flag is already true, so the saved layout is recovered instead
                // of showForm being called.
                EnterFullScreenOnSelectedMonitorsMode(false);
            }
            else
            {
                EnterSingleWindowMode();
            }

            OnInSessionWindowShown();
            // The adapter is initialised only after the windows exist and the shown hook has run,
            // and Streaming is raised last so state listeners see a session that is fully set up.
            _protocolManager.SetupAdapter.Initialize();

            _stateManager.UpdateState(WorkspaceAppState.Streaming, true);
        }

        /// <summary> 
        /// We don't want to delete windows and recreate them here, we want to leave them in place to prevent focus stealing from normal apps,
        /// we just want to recreate channels.
        /// Win forms use recreate, in our model we will just update agent size as dynamic resize isn't supported by the front ends at this time,
        /// duplicated code here due to refactor risk.
        /// </summary>
        public void SetupInSessionForAutoReconnect(TopologyChangedHandler topologyChangedHandler)
        {
            // Unlike SetupInSession, no window is created, removed or moved and the saved
            // full-screen settings are not re-applied; the existing windows are reused as they
            // are.
            _topologyChangedHandler = topologyChangedHandler;
            _cachedClientDisconnectReason = DisconnectReason.UserInitiated;

            OnInSessionWindowShown();
            _protocolManager.SetupAdapter.Initialize();
            
            // Hides any overlay that BeginReconnectSession put on the windows before Streaming is
            // raised again.
            EndReconnectSession();
            _stateManager.UpdateState(WorkspaceAppState.Streaming, true);
            // Subclass hook that refreshes the existing windows in place rather than rebuilding
            // them.
            updateSessionWindow();
            
            // Trigger immediate resource permission update after auto-reconnect to refresh menu state.
            // This ensures that menu options that were disabled during auto-reconnect (due to overlay blocking user actions)
            // are updated with fresh permissions immediately.
            _ = Task.Run(async () =>
            {
                try
                {
                    Log.Debug("Updating resource permissions after auto-reconnect to refresh menu state");
                    // ConfigureAwait(false) because nothing after the await needs the UI thread;
                    // the catch below logs failures as warnings, so the discarded task does not
                    // fault and this method does not wait for it.
                    await _resourceManager.UpdateResourceAsync().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Log.Warning("Failed to update resource permissions after auto-reconnect: {ex.Message}", ex.Message);
                }
            });
        }

        public int GetInsessionWindowCount()
        {
            return _sessionWindows.Count;
        }

        public Rectangle GetBoundingRectangle()
        {
            // Bounding box in agent coordinates over every window's
            // AgentPerceivedWindowDimensions. Example: windows at (0,0,1920,1080) and
            // (1920,-200,1280,1024) give X from 0 to 3200 and Y from -200 to 1080, so
            // (0,-200,3200,1280). Enumerable.Min throws on an empty sequence, so at least one
            // window must exist.
            int xmin = _sessionWindows.Min(t => { return t.AgentPerceivedWindowDimensions.X; });
            int ymin = _sessionWindows.Min(t => { return t.AgentPerceivedWindowDimensions.Y; });
            int xmax = _sessionWindows.Max(t => { return t.AgentPerceivedWindowDimensions.X + t.AgentPerceivedWindowDimensions.Width; });
            int ymax = _sessionWindows.Max(t => { return t.AgentPerceivedWindowDimensions.Y + t.AgentPerceivedWindowDimensions.Height; });
            
            return new Rectangle(xmin, ymin, xmax - xmin, ymax - ymin);
        }

        public Topology GetFirstWindowTopology()
        {
            // Takes the first of the DPI-scaled platform locations, not the protocol-adjusted or
            // aligned ones, and returns null when there are no windows.
            var topology = GetPlatformWindowLocations().FirstOrDefault();
            if (topology == null)
            {
                Log.Info("First window topology is null");
            }
            return topology;
        }

        public bool SizeAllowsHighDpiMode(T sw)
        {
            // Scales the window's local size by its DPI to get native pixels and rejects anything
            // above 3840 on the long side or 2160 on the short side, whatever the orientation.
            // Example: 1920x1080 at DPI 1.5 gives 2880x1620, allowed; 2000x1200 at DPI 2 gives
            // 4000x2400, rejected; a portrait 1000x1900 at DPI 2 gives 2000x3800, allowed.
            double dpiX = sw.GetXDpi();
            double dpiY = sw.GetYDpi();
            
            DoubleRectangle windowLocation = sw.GetLocation();
            double width = dpiX * windowLocation.Width;
            double height = dpiY * windowLocation.Height;

            double rmax = width > height ? width : height;
            double rmin = width <= height ? width : height;

            if (rmax > 3840 || rmin > 2160)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets a list of topologies representing the Platform Native window rectangles
        /// If HighDpi is enabled these topologies will be unscaled, this happens for Windows desktop applications with HighDpi and Dpi Scale sets
        /// to greater than 1.
        /// </summary>
        /// <returns>The native window rectangles as they should be passed to the protocol</returns>
        public List<Topology> GetPlatformWindowLocations()
        {
            List<Topology> topologies = new List<Topology>();
            foreach (T sessionWindow in _sessionWindows)
            {
                // Only logs; the same condition below decides the scaling. The index logged is the
                // number of topologies added so far, which equals this window's index.
                if (IsHighDpiStreamingMode() && !SizeAllowsHighDpiMode(sessionWindow))
                {
                    Log.Info(String.Format("Window [{0}] is too large to allow High DPI mode", topologies.Count));
                }

                // In high-DPI mode the size is multiplied by DPI and the position kept; otherwise
                // the size is kept and the position divided by DPI. Example with X 1920, width
                // 1280 and DPI 1.5: high-DPI gives X 1920, width 1920; normal gives X 1280, width
                // 1280. Math.Round then converts each value to int.
                double scaleX = IsHighDpiStreamingMode() && SizeAllowsHighDpiMode(sessionWindow)
                    ? sessionWindow.GetXDpi()
                    : 1;
                double scaleY = IsHighDpiStreamingMode() && SizeAllowsHighDpiMode(sessionWindow)
                    ? sessionWindow.GetYDpi()
                    : 1;
                
                // For single window displays, always use origin (0,0).
                double unNormilizedX = IsHighDpiStreamingMode() && SizeAllowsHighDpiMode(sessionWindow)
                    ? 1
                    : sessionWindow.GetXDpi();
                double unNormilizedY = IsHighDpiStreamingMode() && SizeAllowsHighDpiMode(sessionWindow)
                    ? 1
                    : sessionWindow.GetYDpi();

                Rectangle scaledBounds = new Rectangle(
                    _sessionWindows.Count == 1 ? 0 : (int) Math.Round(sessionWindow.GetLocation().X / unNormilizedX),
                    _sessionWindows.Count == 1 ? 0 : (int) Math.Round(sessionWindow.GetLocation().Y / unNormilizedY),
                    (int) Math.Round(sessionWindow.GetLocation().Width * scaleX),
                    (int) Math.Round(sessionWindow.GetLocation().Height * scaleY)
                );

                // DpiX and DpiY carry the scale actually applied, so they are 1 whenever high-DPI
                // is off or this window is too large for it.
                Topology platformTopology = new Topology
                {
                    ScreenArea = scaledBounds,
                    Rotation = sessionWindow.Rotation,
                    IsPrimary = sessionWindow.IsPrimary,
                    DpiX = scaleX,
                    DpiY = scaleY
                };

                topologies.Add(platformTopology);
            }

            return topologies;
        }

        public List<Topology> GetProtocolTopologies()
        {
            // Pipeline: DPI-scaled platform locations, then the subclass adjustment, then the
            // protocol adjustment when a topology adapter exists, then alignment when there is
            // more than one window.
            List<Topology> topologies = GetPlatformWindowLocations();

            // GetPlatformWindowLocations always returns a list, so this branch handles the
            // no-window case and returns the empty list unchanged.
            if (topologies == null || topologies.Count == 0)
            {
                Log.Debug("Window Locations: No displays found");
                return topologies;
            }
            Log.Info("Window Locations: displays Before Platform Adjustment " +
                     string.Join("; ", topologies.Select(p => p.ToString())));

            topologies = AdjustScreenLocationsBasedOnPlatform(topologies);

            Log.Info("Window Locations: displays Before Protocol Adjustment " +
                     string.Join("; ", topologies.Select(p => p.ToString())));

            
            if (_protocolManager.TopologyAdapter != null)
            {
                topologies = _protocolManager.TopologyAdapter.AdjustScreenLocationsBasedOnProtocol(topologies);
            }

            Log.Info("Window Locations: displays After Protocol Adjustment  " +
                     string.Join("; ", topologies.Select(p => p.ToString())));
            
            // Before lining up the windows, save the current session state. The windows
            // will be aligned as necessary to fit in the desktop view (reconfigured topology).
            for (int i = 0; i < topologies.Count; i++)
            {
                // Each window keeps its pre-alignment area by matching index;
                // RealignWindowOrderBasedOnRetrievedTopologies later compares these cached sizes
                // with the topologies sent back.
                if (_sessionWindows.Count > i)
                {
                    _sessionWindows[i].LocalCachedWindowDimensions = topologies[i].ScreenArea;
                }
            }

            if (_sessionWindows.Count > 1)
            {
                // ScreensAligner receives only the rectangles and its output is written back by
                // index, so it must return one rectangle per input in the same order.
                var aligner = new ScreensAligner(topologies.Select(p => p.ScreenArea).ToList());
                var alignedTopologies = aligner.Align();

                for (int i = 0; i < topologies.Count; i++)
                {
                    topologies[i].ScreenArea = alignedTopologies[i];
                }

                Log.Info("Window Locations: displays After Alignment: " +
                         string.Join("; ", alignedTopologies.Select(p => p.ToString())));
            }

            return topologies;
        }

        public void UpdateWindowViewSize(int windowIndex, Rectangle rectangle)
        {
            // Out-of-range indexes are logged and ignored, the same guard used by the per-window
            // accessors below.
            if (windowIndex < 0 || windowIndex >= _sessionWindows.Count)
            {
                Log.Debug($"Attempted to update size of window that does not exist, index[{windowIndex}], count[{_sessionWindows.Count}]");
                return;
            }

            T sessionWindow = _sessionWindows[windowIndex];
            
            Rectangle nativeWindowRectangle;
            // Converts a size given in native pixels back to local units: in high-DPI mode a
            // 3840x2160 request at DPI 2 sets a 1920x1080 drawing area, and the cast truncates, so
            // a width of 1001 gives 500. X and Y of the rectangle are not used.
            if (IsHighDpiStreamingMode() && SizeAllowsHighDpiMode(sessionWindow))
            {
                nativeWindowRectangle = new Rectangle(rectangle.X, rectangle.Y, 
                    (int)(rectangle.Width / sessionWindow.GetXDpi()), 
                    (int)(rectangle.Height / sessionWindow.GetYDpi()));
            }
            else
            {
                nativeWindowRectangle = rectangle;
            }

            sessionWindow.SetDrawingAreaSize(nativeWindowRectangle.Width, nativeWindowRectangle.Height);
        }

        /// <summary>
        /// Sets the expected agent perceived window dimension, this encapsulates the protocol specific rules for setting local image dimenstion
        /// from protocol topology.
        /// </summary>
        public void SetAgentPerceivedWindowDimension(int windowIndex, Rectangle rectangle)
        {
            if (windowIndex < 0 || windowIndex >= _sessionWindows.Count)
            {
                Log.Debug($"Attempted to update  SetAgentPerceivedWindow of window that does not exist, index[{windowIndex}], count[{_sessionWindows.Count}]");
                return;
            }

            T sessionWindow = _sessionWindows[windowIndex];
            // The agent rectangle is stored exactly as received; only the derived
            // LocalImageDimension is converted.
            sessionWindow.AgentPerceivedWindowDimensions = rectangle;
            
            Rectangle recreatedLocalImage;
            // In high-DPI mode width and height are divided by DPI while X and Y pass through
            // unchanged: 3840x2160 at (1920,0) with DPI 2 becomes a local image of 1920x1080 at
            // (1920,0). Otherwise the local image equals the agent rectangle.
            if (IsHighDpiStreamingMode() && SizeAllowsHighDpiMode(sessionWindow))
            {
                // With high dpi, receive x and y are in host native, convert to local, and then compute top left
                recreatedLocalImage = new Rectangle(
                    sessionWindow.AgentPerceivedWindowDimensions.X,
                    sessionWindow.AgentPerceivedWindowDimensions.Y,
                    (int)(sessionWindow.AgentPerceivedWindowDimensions.Width / sessionWindow.GetXDpi()),
                    (int)(sessionWindow.AgentPerceivedWindowDimensions.Height / sessionWindow.GetYDpi()));
            }
            else
            {
                recreatedLocalImage = rectangle;
            }

            sessionWindow.LocalImageDimension = recreatedLocalImage;
        }

        public Rectangle GetAgentPerceivedWindowDimension(int index)
        {
            if (index < 0 || index >= _sessionWindows.Count)
            {
                Log.Debug($"Attempted to Get AgentPerceivedWindow of window that does not exist, index[{index}], count[{_sessionWindows.Count}]");
                // An empty Rectangle is the result for an unknown index, so callers cannot tell it
                // apart from a window whose stored dimensions are empty.
                return new Rectangle();
            }

            return _sessionWindows[index].AgentPerceivedWindowDimensions;
        }

        public IntPtr GetImageBuffer(int windowIndex)
        {
            if (windowIndex < 0 || windowIndex >= _sessionWindows.Count)
            {
                Log.Debug($"Attempted to get ImageBuffer of window that does not exist, index[{windowIndex}], count[{_sessionWindows.Count}]");
                // IntPtr.Zero is returned for an unknown index, so callers must check the pointer
                // before writing to the buffer.
                return IntPtr.Zero;
            }

            return _sessionWindows[windowIndex].GetImagePointer();
        }

        public void SetImageBuffer(int windowIndex, IntPtr ptr)
        {
            if (windowIndex < 0 || windowIndex >= _sessionWindows.Count)
            {
                Log.Debug($"Attempted to get ImageBuffer of window that does not exist, index[{windowIndex}], count[{_sessionWindows.Count}]");
                return;
            }

            _sessionWindows[windowIndex].SetImageBuffer(ptr);
        }

        public void ResetImageSource(int windowIndex)
        {
            if (windowIndex < 0 || windowIndex >= _sessionWindows.Count)
            {
                Log.Debug($"Attempted to reset ImageBuffer of window that does not exist, index[{windowIndex}], count[{_sessionWindows.Count}]");
                return;
            }

            _sessionWindows[windowIndex].ResetImageSource();
        }

        public void OnStreamingStarted()
        {
            // Marks the streaming step of the current connect attempt as succeeded; no window
            // state changes.
            _connectAttempt.Succeed(ConnectionStep.Streaming);
        }

        public void RefreshScreen(int windowIndex, Rectangle? dirtyRectangle)
        {
            if (_sessionWindows.Count <= windowIndex)
            {
                Log.Debug($"Writing to screen that does not exist, {_sessionWindows.Count} count against index {windowIndex}");
                return;
            }

            // The dirty rectangle may be null and is handed to the window unchanged.
            _sessionWindows[windowIndex].UpdateDirtyArea(dirtyRectangle);
        }

        public virtual void EnterFullScreenMode(bool forceTopologyChange = false)
        {
            Log.Debug("Entering full screen mode");

            try
            {
                // Screens are fetched once and window i is sized to screens[i], so window order
                // follows the order GetScreens returns.
                var screens = GetScreens();

                if (screens.Count == 0)
                {
                    Log.Error("No screens detected");
                    return;
                }

                // Called before any resize; SaveWindowPosition stores nothing unless the saved
                // settings still say windowed and exactly one window exists, so the windowed
                // placement survives for later restoration.
                SaveWindowPosition();

                // Remove extra windows if needed
                while (screens.Count < _sessionWindows.Count)
                {
                    var index = _sessionWindows.Count - 1;
                    RemoveWindowAt(index);
                }

                // Add windows if needed
                for (var i = _sessionWindows.Count;
                    i < Math.Min(screens.Count, _protocolManager.SettingsAdapter.MaxNumberOfScreens);
                    i++)
                {
                    // New windows start with the saved maximized flag and are repositioned by
                    // EnterFullScreen in the loop below.
                    CreateSessionWindow(new WindowPosition(screens[i].Bounds,
                        _settingsInteractor.GetWindowPosition().IsMaximized));
                }

                // Position windows
                for (var i = 0; i < _sessionWindows.Count; i++)
                {
                    // After the removal loop the window count never exceeds the screen count, so
                    // screens[i] is always in range.
                    var screen = screens[i];

                    _sessionWindows[i].EnterFullScreen(screen);

                    Log.Debug($"Session window [{i}] {screen.Bounds}");
                }

                if (forceTopologyChange)
                {
                    // Forcing requires _topologyChangedHandler to be set, which holds only after
                    // SetupInSession or SetupInSessionForAutoReconnect.
                    _topologyChangedHandler.TopologyChanged(true);
                }

                // Exactly one of the three full-screen flags ends true; the menu then offers
                // leaving full screen and hides the selected-monitors entry.
                _settingsInteractor.SaveIsWindowFullScreen(true);
                _settingsInteractor.SaveIsWindowFullScreenOnSelectedMonitors(false);
                _settingsInteractor.SaveIsWindowFullScreenSingleMonitor(false);
                _menuInteractor.UpdateMenuText(MenuIdentifier.ENTER_FULL_SCREEN, "LEAVE_FULL_SCREEN");
                _menuInteractor.UpdateMenuText(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, "ENTER_FULL_SCREEN_ON_SELECTED_MONITORS");
                _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, false);
                _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN, true);
            }
            catch (Exception e)
            {
                // Logged and rethrown so callers still see the failure; windows already added or
                // removed stay as they are.
                Log.Error($"Entering full screen mode failed: {e.Message}\n{e.StackTrace}");
                throw;
            }
        }

        public virtual void EnterFullScreenOnSelectedMonitorsMode(bool forceTopologyChange = false)
        {
            Log.Debug("Entering full screen mode on selected monitors");
            try
            {
                // If the saved settings already say selected monitors, the subclass restores that
                // layout; otherwise showForm is called.
                if (_settingsInteractor.IsWindowFullScreenOnSelectedMonitors)
                {
                    recoverFullScreenOnSelectedMonitorsMode();
                }
                else
                {
                    showForm();
                }
            }
            catch (Exception e)
            {
                Log.Error($"Entering full screen mode on selected monitors failed: {e.Message}");
                // The error metric is emitted here; the success metric is emitted in
                // EnterFullScreenGivenSelectedMonitors.
                Metric.Emit(Operation.EnterFullScreenOnSelectedMonitors, MetricResult.Error, new KeyValuePair<Dimension,string>(Dimension.Reason, e.Message));
                throw;
            }
        }

        public virtual void EnterFullScreenGivenSelectedMonitors(List<LocalScreen> screens, bool forceTopologyChange = false)
        {
            Log.Debug("Entering full screen mode given selected monitors");

            try
            {
                // Same remove, add and position sequence as EnterFullScreenMode, but driven by the
                // caller's screen list, so window i lands on screens[i] of that list.
                if (screens.Count == 0) 
                {
                    Log.Error("No screens detected");
                    return;
                }

                SaveWindowPosition();

                // Remove extra windows if needed
                while (screens.Count < _sessionWindows.Count)
                {
                    var index = _sessionWindows.Count - 1 ;
                    RemoveWindowAt(index);
                }

                // Add windows if needed
                for (var i = _sessionWindows.Count; i < Math.Min(screens.Count,_protocolManager.SettingsAdapter.MaxNumberOfScreens); i++)
                {
                    CreateSessionWindow(new WindowPosition(screens[i].Bounds,_settingsInteractor.GetWindowPosition().IsMaximized));
                }

                // Position windows
                for (var i = 0; i < _sessionWindows.Count; i++)
                {
                    var screen = screens[i];

                    _sessionWindows[i].EnterFullScreen(screen);
                    
                    Log.Debug($"Session window [{i}] {screen.Bounds}");
                }

                if (forceTopologyChange)
                {
                    _topologyChangedHandler.TopologyChanged(true);
                }

                // Marks selected monitors as the active mode and swaps which full-screen menu
                // entry is visible, the mirror of EnterFullScreenMode.
                _settingsInteractor.SaveIsWindowFullScreen(false);
                _settingsInteractor.SaveIsWindowFullScreenOnSelectedMonitors(true);
                _settingsInteractor.SaveIsWindowFullScreenSingleMonitor(false);
                _menuInteractor.UpdateMenuText(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, "LEAVE_FULL_SCREEN");
                UpdateFullScreenMenuText();
                _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN, false);
                _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, true);
                Metric.Emit(Operation.EnterFullScreenOnSelectedMonitors, MetricResult.Success);
            }
            catch (Exception e)
            {
                Log.Error($"Entering full screen mode on selected monitors failed: {e.Message}");
                throw;
            }
        }

        public void CloseAllDialogs()
        {
            // Dialogs are UI objects, so closing them is dispatched to the main thread.
            ExecuteOnMainThread(() =>
            {
                Log.Info("You're active now. Closing all dialogs.");
                _dialogService.CloseAllDialogs();
            });
        }

        public void SetCtrlAltDelHandler(Action myMethod)
        {
            // Wraps the Action in the CtrlAltDelHandler delegate type; a later call replaces the
            // stored handler rather than adding to it.
            ctrlAltDelHandler = new CtrlAltDelHandler(myMethod);
        }

        public void DeleteCtrlAltDelHandler()
        {
            ctrlAltDelHandler = null;
        }
        
        protected void RemoveWindowAt(int i)
        {
            // Order matters: the window leaves the list before the adapter cleans up resources for
            // index i and before the window closes, and every later window shifts down one index,
            // which is why callers remove from the end. With no setup adapter only the list and
            // the window are affected.
            Log.Debug($"Removing window at index ({i})");

            var window = _sessionWindows[i];
            _sessionWindows.RemoveAt(i);
            _protocolManager.SetupAdapter?.CleanupResourcesForWindow(i);
            window.CloseWindow();
        }

        protected void RemoveWindow(T window)
        {
            // The window must be in the list, since IndexOf returns -1 otherwise and RemoveAt
            // would throw; CloseWindow checks membership before calling this.
            var index = _sessionWindows.IndexOf(window);
            RemoveWindowAt(index);
        }

        public virtual void EnterSingleWindowMode()
        {
            Log.Debug("Entering windowed mode");

            // The saved placement is used both to create a window when none exists and to restore
            // the position of an existing one.
            var lastWindowPlacement = _settingsInteractor.GetWindowPosition();
            var sessionWindowWasCreated = false;

            if (_sessionWindows.Count == 0)
            {
                CreateSessionWindow(lastWindowPlacement);

                sessionWindowWasCreated = true;
            }

            // Close all except the primary window. 
            foreach (var window in _sessionWindows)
            {
                // Every window leaves full screen and loses primary, then all but index 0 are
                // removed from the end, so the surviving window is whichever sat at index 0, not
                // necessarily the one that was primary.
                window.ExitFullScreen();
                window.IsPrimary = false;
            }

            for (var i = _sessionWindows.Count - 1; i > 0; --i)
            {
                RemoveWindowAt(i);
            }

            _sessionWindows[0].IsPrimary = true;

            _settingsInteractor.SaveIsWindowFullScreen(false);
            _settingsInteractor.SaveIsWindowFullScreenOnSelectedMonitors(false);
            _settingsInteractor.SaveIsWindowFullScreenSingleMonitor(false);

            // A freshly created window already received lastWindowPlacement, so the position is
            // re-applied only to a window that existed, and an empty saved position leaves it
            // where it is.
            if (!lastWindowPlacement.Position.IsEmpty && !sessionWindowWasCreated)
            {
                _sessionWindows[0].SetPosition(lastWindowPlacement);
            }

            UpdateFullScreenMenuText();
            _menuInteractor.UpdateMenuText(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, "ENTER_FULL_SCREEN_ON_SELECTED_MONITORS");
            _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN, true);
            // The selected-monitors entry is shown only with more than one screen and when the
            // protocol manager's name equals the literal checked here; otherwise it is hidden.
            if(GetScreens().Count > 1 && _protocolManager.Name == "DCV"){
                _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, true);
            }else{
                _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, false);
            }
        }
        
        public void TopologyChanged(bool forced = false)
        {
            // A null handler means no session is set up, so the topology change is dropped.
            if (_topologyChangedHandler == null)
            {
                return;
            }

            _topologyChangedHandler.TopologyChanged(forced);
        }

        public void ToggleFullScreenOnSelectedMonitorsMode()
        {
            if (_topologyChangedHandler == null)
            {
                return;
            }

            // From any state other than selected monitors, including all-monitor full screen, this
            // enters the selected-monitors path; only from selected monitors does it go back to
            // windowed.
            if (!WindowIsFullScreenOnSelectedMonitors())
            {
                EnterFullScreenOnSelectedMonitorsMode();
            }
            else
            {
                EnterSingleWindowMode();
            }
        }

        public void ToggleFullScreenMode()
        {
            if (_topologyChangedHandler == null)
            {
                return;
            }

            // WindowIsFullScreen also counts single-monitor full screen, so from that mode the
            // toggle leads back to windowed; from selected-monitors mode it enters all-monitor
            // full screen.
            if (!WindowIsFullScreen())
            {
                EnterFullScreenMode();
            }
            else
            {
                EnterSingleWindowMode();
            }
        }

        protected void UpdateFullScreenMenuText()
        {
            string nextFullScreen;
            var screens = GetScreens();

            // One screen gives the plain label, and any other count, including zero, gives the
            // all-displays label.
            if (screens.Count == 1)
            {
                nextFullScreen = "ENTER_FULL_SCREEN";
            }  else  {
                nextFullScreen = "ENTER_FULL_SCREEN_ALL_DISPLAYS";
            }

            _menuInteractor.UpdateMenuText(MenuIdentifier.ENTER_FULL_SCREEN, nextFullScreen);
        }

        protected bool WindowIsFullScreen()
        {
            return _settingsInteractor.IsWindowFullScreen || _settingsInteractor.IsWindowFullScreenSingleMonitor;
        }

        protected bool WindowIsFullScreenOnSelectedMonitors()
        {
            return _settingsInteractor.IsWindowFullScreenOnSelectedMonitors;
        }

        /// <summary>
        /// Tells if we are in High DPI mode or not
        /// </summary>
        /// <returns>True if we should run high dpi, false otherwise</returns>
        public bool IsHighDpiStreamingMode()
        {
            // Only when the protocol scales uniformly does one oversized window turn high-DPI off
            // for every window; otherwise the setting is returned as is and each call site also
            // tests its own window with SizeAllowsHighDpiMode. Example: with uniform scaling and
            // one window at 2000x1200 and DPI 2, all windows stream at DPI 1. It is re-evaluated
            // on every call, so it follows current window sizes.
            bool highDpiEnabled  = _settingsInteractor.IsHighDpiStreamingMode;
            if (highDpiEnabled && _protocolManager.TopologyAdapter.UsesUniformScaling())
            {
                Log.Debug("Protocol uses uniform scaling and high dpi mode is enabled.");
                foreach (T sessionWindow in _sessionWindows)
                {
                    if (!SizeAllowsHighDpiMode(sessionWindow))
                    {
                        Log.Info("Falling back to normal dpi for all monitors as one of the windows does not allow high dpi due to size.");
                        highDpiEnabled = false;
                        break;
                    }
                }
            }
            return highDpiEnabled;
        }

        public void CloseWindow(IStreamingWindow window)
        {
            Log.Info("CloseWindow called.");

            // Membership is by reference: an unknown window only triggers a non-forced topology
            // change, while a tracked one is removed and the whole session closed as
            // user-initiated.
            var inSessionWindow = _sessionWindows.FirstOrDefault(p => p == window);
            if (inSessionWindow == null)
            {
                _topologyChangedHandler?.TopologyChanged(false);
                return;
            }
            RemoveWindow(inSessionWindow);

            CloseInSession(DisconnectReason.UserInitiated, null);
            AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.DisconnectByUser);
        }

        public void EmitDisconnectMetrics(DisconnectReason disconnectReason)
        {
            // Every disconnect counts once under Disconnect and once more under either
            // UserDisconnect or ProtocolDisconnect, with the reason attached to each.
            Metric.Emit(Operation.Session, MetricName.Disconnect, 1,
                new KeyValuePair<Dimension, string>(Dimension.Reason, disconnectReason.ToString()));

            if (disconnectReason == DisconnectReason.UserInitiated)
            {
                Metric.Emit(Operation.Session, MetricName.UserDisconnect, 1,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, disconnectReason.ToString()));
            }
            else
            {
                Metric.Emit(Operation.Session, MetricName.ProtocolDisconnect, 1,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, disconnectReason.ToString()));
            }
        }

        /// <summary>
        /// This will cleanup the current session without closing the window or propmting the user or terminating the workspace.
        /// It will also store off the auto-reconnect state so that the host knows this is a auto-reconnect request.
        /// </summary>
        public void PrepareForWSPAutoReconnect(DisconnectReason disconnectReason, AutoReconnectState autoReconnectState)
        {
            // Unlike CloseInSessionInternal, the adapter is not disconnected, windows stay open
            // and no navigation happens; the reconnect itself starts later, when
            // WorkspaceStateChange sees SafeTerminate with the flag set below.
            _stateManager.UpdateState(WorkspaceAppState.Streaming, false);
            _dialogService.CloseAllDialogs();
            _disconnectEvent.PublishSessionDisconnected();

            // Emit Closed App Metric
            EmitDisconnectMetrics(disconnectReason);

            // Store off the values for the session re-create
            _wspAutoReconnectState = autoReconnectState;
            _wspAutoReconnectInProgress = true;
        }

        private void CancelWSPAutoReconnectIfUserInitiated(DisconnectReason disconnectReason)
        { 
            // Nothing happens unless a reconnect is pending. A user-initiated close with a live
            // token source cancels the allocation, whose OperationCanceledException handler then
            // clears the flag and reports the session closed; any other case ends the reconnect
            // here and reports the given reason.
            if (_wspAutoReconnectInProgress)
            {
                if (CancellationTokenToBeSet(disconnectReason))
                {
                    _cancellationTokenSource.Cancel(true);
                }
                else
                {
                    _wspAutoReconnectInProgress = false;
                    ExecuteOnMainThread(() =>
                    {
                        _inSessionRouter.SessionClosed(disconnectReason, null);
                    });
                }
            }
        }

        private bool CancellationTokenToBeSet(DisconnectReason disconnectReason)
        {
            // The token source exists only once AttemptWSPAutoReconnect has started, so before
            // that even a user-initiated close takes the non-cancelling branch.
            return disconnectReason == DisconnectReason.UserInitiated && _wspAutoReconnectInProgress && _cancellationTokenSource != null;
        }

        /// <summary>
        /// This will make the RunSession API's to call on its own and reconstruct the Session without requiring the user intervention
        /// </summary>
        /// <param name="autoReconnectState"></param>
        private async Task AttemptWSPAutoReconnect(AutoReconnectState autoReconnectState)
        {
            // A fresh source per attempt, so a cancellation from an earlier attempt does not carry
            // over.
            _cancellationTokenSource = new CancellationTokenSource();
            PreparedHighlanderResource preparedHighlanderResource = null;
            try
            {
                Log.Debug("Attempting to restart the auto reconnect");
                // ConfigureAwait(true) resumes on any captured context, but this method is started
                // with Task.Run, so UI work below still goes through ExecuteOnMainThread.
                preparedHighlanderResource = await _inSessionInteractor
                    .AllocateResourceForReconnect(autoReconnectState, _cancellationTokenSource.Token).ConfigureAwait(true);
            }
            catch (WorkspacesClientException ex)
            {
                // Client exceptions carry an error context and lead to the error screen;
                // cancellation and any other exception end in a generic session-closed result.
                Log.Error("Unable to allocate resource for auto-reconnect");
                RemoveSessionWindowsAndNavigateToErrorCase(ex);
                return;
            }
            catch (OperationCanceledException)
            {
                Log.Debug("Auto reconnect operation cancelled by the user.");
                RemoveSessionWindowsAndNavigateToSessionClosed();
                return;
            }
            catch (Exception)
            {
                Log.Debug("Unable to perform pre-session for auto-reconnect");
                RemoveSessionWindowsAndNavigateToSessionClosed();
                return;
            }

            // Cleared before the new session is constructed so that a later close navigates
            // normally instead of being treated as part of the reconnect.
            _wspAutoReconnectInProgress = false;

            if (preparedHighlanderResource != null)
            {
                Log.Debug("Navigating to streaming for auto-reconnect");
                // The factory builds the session on the main thread; a null resource returned
                // without an exception also ends in session closed.
                ExecuteOnMainThread(() => _sessionFactory.ConstructHighlanderSessionForAutoReconnect(preparedHighlanderResource));
                return;
            }
            else
            {
                Log.Error("unable to get a prepared highlander resource.");
                RemoveSessionWindowsAndNavigateToSessionClosed();
            }
        }

        private void RemoveSessionWindowsAndNavigateToErrorCase(WorkspacesClientException ex)
        {
            // The flag is cleared on the calling thread before dispatch; on the main thread the
            // windows are removed before the router navigates.
            _wspAutoReconnectInProgress = false;
            ExecuteOnMainThread(() =>
            {
                RemoveSessionWindows();
                _inSessionRouter.NavigateToErrorUseCase(ex.GetErrorContext());
            });
        }
        
        private void RemoveSessionWindowsAndNavigateToSessionClosed()
        {
            _wspAutoReconnectInProgress = false;
            ExecuteOnMainThread(() =>
            {
                RemoveSessionWindows();
                // The fixed WSPDisconnectGeneric reason replaces whatever reason started the
                // reconnect.
                _inSessionRouter.SessionClosed(DisconnectReason.WSPDisconnectGeneric, "");
            });
        }

        /// <summary>
        /// Check if a disconnect reason represents a self-service action that affects future sessions.
        /// </summary>
        private bool IsSelfServiceAction(DisconnectReason reason)
        {
            // Exactly these four reasons count, and each has a dedicated branch in the switch of
            // CloseInSessionInternal.
            return reason == DisconnectReason.Reboot || 
                   reason == DisconnectReason.Rebuild || 
                   reason == DisconnectReason.Terminate || 
                   reason == DisconnectReason.ChangeComputeType;
        }

        /// <summary>
        /// Set the pending self-service action that should be applied when the session closes.
        /// This ensures that terminate/rebuild/reboot actions are not forgotten if there are 
        /// competing disconnect reasons (such as protocol connection loss or user initiated due to clicking the x).
        /// </summary>
        private void SetPendingSelfServiceAction(DisconnectReason reason)
        {
            lock (_selfServiceActionLock)
            {
                // Other reasons are ignored, so a self-service action already pending stays in
                // place, while a new self-service reason replaces an older one.
                if (IsSelfServiceAction(reason))
                {
                    _pendingSelfServiceAction = reason;
                    Log.Debug("Set pending self-service action: {reason}", reason);
                }
            }
        }

        /// <summary>
        /// Determine the effective disconnect reason, prioritizing pending self-service actions.
        /// </summary>
        private DisconnectReason GetEffectiveDisconnectReason(DisconnectReason requestedReason)
        {
            lock (_selfServiceActionLock)
            {
                Log.Debug("GetEffectiveDisconnectReason called with requestedReason: {requestedReason}, pendingSelfServiceAction: {_pendingSelfServiceAction}", 
                    requestedReason, _pendingSelfServiceAction);
                
                // If we have a pending self-service action and the requested reason is NOT a self-service action,
                // use the pending action instead
                if (_pendingSelfServiceAction.HasValue && !IsSelfServiceAction(requestedReason))
                {
                    // Example: with Reboot pending, a requested UserInitiated yields Reboot, while
                    // a requested Terminate yields Terminate, because a requested self-service
                    // reason always wins.
                    var effectiveReason = _pendingSelfServiceAction.Value;
                    Log.Info("Overriding disconnect reason: using pending self-service action {effectiveReason} instead of {requestedReason}", 
                        effectiveReason, requestedReason);
                    return effectiveReason;
                }
                
                Log.Debug("Using original disconnect reason: {requestedReason}", requestedReason);
                return requestedReason;
            }
        }

        /// <summary>
        /// Clear the pending self-service action after it's been consumed.
        /// </summary>
        private void ClearPendingSelfServiceAction()
        {
            lock (_selfServiceActionLock)
            {
                // Clearing runs from a delayed continuation on a pool thread, hence the same lock
                // as the readers.
                if (_pendingSelfServiceAction.HasValue)
                {
                    Log.Debug("Cleared pending self-service action: {_pendingSelfServiceAction.Value}", _pendingSelfServiceAction.Value);
                    _pendingSelfServiceAction = null;
                }
            }
        }
        public void CloseInSession(DisconnectReason disconnectReason, string reasonDetails)
        {
            // Only the first caller proceeds; the flag is checked and set in one locked step, so
            // concurrent closes from several threads cannot both run.
            lock (_selfServiceActionLock)
            {
                if (_closeInSessionInProgress)
                {
                    Log.Debug("CloseInSession already in progress, ignoring duplicate call with reason: {disconnectReason}", disconnectReason);
                    return;
                }
                _closeInSessionInProgress = true;
            }
            // Popups are cleaned up and any auto-reconnect handled before the adapter check, so
            // both happen even when no session is left to close.
            cleanUpPopups(); 
            CancelWSPAutoReconnectIfUserInitiated(disconnectReason);

            // At cleanup time, if our adapter died exit cleanly,
            // this occurs force quits.
            if (_protocolManager.SetupAdapter == null)
            {
                // The flag is released on this early exit; without it every later close would be
                // ignored.
                lock (_selfServiceActionLock)
                {
                    _closeInSessionInProgress = false;
                }
                return;
            }

            // Store the pending self-service action to ensure it's not forgotten due to competing disconnect reasons
            SetPendingSelfServiceAction(disconnectReason);

            Log.Info($"Closing session, reason: {disconnectReason}, details: {reasonDetails}");

            Log.Debug("Closing In Session External Begin");
            // The async lambda continues on the main thread and its finally resets the flag even
            // if the internal close throws; this method returns once the lambda reaches its first
            // pending await, before the close completes.
            ExecuteOnMainThread(async () =>
            {
                try
                {
                    await CloseInSessionInternal(disconnectReason, reasonDetails).ConfigureAwait(true);
                }
                finally
                {
                    lock (_selfServiceActionLock)
                    {
                        _closeInSessionInProgress = false;
                    }
                }
            });
            Log.Debug("Closing In Session External End");
        }

        private async Task CloseInSessionInternal(DisconnectReason disconnectReason, string reasonDetails)
        {
            // The adapter is checked again because it can become null between dispatch and
            // execution, and Exit calls this method directly.
            cleanUpPopups();
            if (_protocolManager.SetupAdapter == null)
            {
                return;
            }

            // Apply pending self-service action priority
            var effectiveDisconnectReason = GetEffectiveDisconnectReason(disconnectReason);

            // Each link may be null, so a missing session manager, session or heartbeat simply
            // skips stopping it.
            _sessionManager?.CurrentSession?.HeartbeatTask?.Stop();

            // Save the window position before deleting the windows.
            SaveWindowPosition();
            // Runs after the self-service override. Example: effective Reboot with nothing cached
            // caches Reboot and keeps it; effective Reboot with a cached non-user reason returns
            // that cached reason instead.
            effectiveDisconnectReason = HandleNonUserInitiatedClientDisconnectReason(effectiveDisconnectReason);

            // The protocol disconnect is awaited before windows are removed and before Streaming
            // is cleared.
            await _protocolManager.SetupAdapter.DisconnectSession();
            RemoveSessionWindows();

            _stateManager.UpdateState(WorkspaceAppState.Streaming, false);
            _dialogService.CloseAllDialogs();
            _disconnectEvent.PublishSessionDisconnected();

            // Emit Closed App Metric
            EmitDisconnectMetrics(effectiveDisconnectReason);

            // During an auto-reconnect no navigation happens here, since the reconnect path routes
            // on its own. Otherwise Reboot, Rebuild and ChangeComputeType show the workspace
            // status screen, while Terminate goes to session closed with fixed details.
            if (!_wspAutoReconnectInProgress)
            {
                // Use effective disconnect reason instead of requested reason
                switch (effectiveDisconnectReason)
                {
                    case DisconnectReason.Reboot:
                        _inSessionRouter.NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action.Reboot);
                        break;
                    case DisconnectReason.Rebuild:
                        _inSessionRouter.NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action.Rebuild);
                        break;
                    case DisconnectReason.Terminate:
                        _inSessionRouter.SessionClosed(DisconnectReason.Terminate, "Workspace terminated");
                        break;
                    case DisconnectReason.ChangeComputeType:
                        _inSessionRouter.NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action.ChangeComputeType);
                        break;
                    default:
                        _inSessionRouter.SessionClosed(effectiveDisconnectReason, reasonDetails);
                        break;
                }
            }
            lock (_selfServiceActionLock)
            {
                // Released here as well as in the finally of CloseInSession; Exit calls this
                // method directly, so this is the reset on that path.
                _closeInSessionInProgress = false;
            }

            // Clear the pending self-service action after a delay to ensure all disconnect events have been processed
            Task.Delay(2000).ContinueWith(_ => ClearPendingSelfServiceAction());
        }

        /// <summary>
        /// The first reason that is not UserInitiated is cached and then wins over every later
        /// reason. For example, a Network reason followed by UserInitiated reports Network. The
        /// cache resets to UserInitiated only in SetupInSession and SetupInSessionForAutoReconnect.
        /// </summary>
        private DisconnectReason HandleNonUserInitiatedClientDisconnectReason(DisconnectReason currentDisconnectReason)
        {
            // Shares the self-service lock so the cached reason is read and updated in one step
            // relative to other closes.
            lock (_selfServiceActionLock)
            {
                if (_cachedClientDisconnectReason != DisconnectReason.UserInitiated)
                {
                    currentDisconnectReason = _cachedClientDisconnectReason;
                    Log.Debug("Setting disconnect reason to {0}.", currentDisconnectReason);
                }
                else if (currentDisconnectReason != DisconnectReason.UserInitiated)
                {
                    _cachedClientDisconnectReason = currentDisconnectReason;
                    Log.Debug("Caching disconnect reason {0} for callback.", _cachedClientDisconnectReason);
                }
                return currentDisconnectReason;
            }
        }

        private void RemoveSessionWindows()
        {
            // Removes from the last index down, so each RemoveWindowAt call gets a valid index and
            // adapter cleanup runs for indexes in descending order.
            for (var i = _sessionWindows.Count() - 1; i >= 0; i--)
            {
                RemoveWindowAt(i);
            }
        }

        public void DisconnectComplete()
        {
            // Drops the topology handler and the protocol adapter once the disconnect has
            // finished; TopologyChanged and the toggles do nothing afterwards.
            CleanupSessionAdapters();
        }

        public bool Exit()
        {
            Log.Info("Exiting application");
            if (_protocolManager.SetupAdapter != null)
            {
                // ShuttingDown is set before the close so the adapter is already marked as
                // shutting down when DisconnectSession runs.
                _protocolManager.SetupAdapter.ShuttingDown = true;
            }

            // We cannot be in safe terminate state after we actually exit because the app and the power management process will be destroyed and will lose connection with host.
            // So, here we save off the SafeTerminateAfterExit value and make the decision whether to call safe terminate (which will trigger host safe termination) after.
            var safeTerminateAfterExit = _protocolManager.SafeTerminateAfterExit;
            UpdateAppState(WorkspaceAppState.SafeTerminate, false);

            CloseInSessionInternal(DisconnectReason.UserInitiated, "quit");
            _protocolManager.ShutDown();

            return safeTerminateAfterExit;
        }

        public void SaveWindowPosition()
        {
            var userSettings = _settingsInteractor.GetUserSettings();

            // Nothing is saved in any full-screen mode, with zero or several windows, or when the
            // window reports an empty position, so only a single windowed placement overwrites the
            // stored one.
            if (userSettings.FullScreenMode
                || userSettings.FullScreenSingleMonitor
                || userSettings.FullScreenOnSelectedMonitorsMode)
            {
                return;
            }

            if (_sessionWindows.Count != 1)
            {
                return;
            }

            var window = _sessionWindows[0].GetPosition();

            if (window.Position.IsEmpty)
            {
                return;
            }

            _settingsInteractor.SaveWindowPosition(window);
        }

        public bool IsPositionValid(List<Rectangle> screens, Rectangle position,
            bool coordinatesStartsInBottomLeftCorner = false)
        {
            if (position.IsEmpty)
            {
                return false;
            }

            foreach (var screen in screens)
            {
                // Valid when some screen contains the window's title-bar corner (top-left, or Y
                // plus height when coordinates start at the bottom left) and overlaps the window
                // by at least 50 by 50. Example: screen (0,0,1920,1080) and window
                // (1900,100,400,300) overlap only 20 wide, so the position is invalid.
                var intersect = Rectangle.Intersect(screen, position);
                var titleBarPosition = new System.Drawing.Point(position.Left,
                    position.Top + (coordinatesStartsInBottomLeftCorner ? position.Height : 0));
                if (screen.Contains(titleBarPosition) && intersect.Width >= 50 && intersect.Height >= 50)
                {
                    return true;
                }
            }

            Log.Info($"Window position {position} is invalid");
            return false;
        }

        protected virtual void CleanupSessionAdapters()
        {
            // Clearing the handler makes TopologyChanged and the toggle methods no-ops until the
            // next setup.
            _topologyChangedHandler = null;
            _protocolManager.SetProtocol(null); // if we are moving to an adapter this will silently cleanup the previous one.
        }

        public void DisconnectWorkspace()
        {
            Log.Info("DisconnectWorkspace called.");
            // Same close path as CloseWindow on a tracked window, but without removing a window
            // first.
            CloseInSession(DisconnectReason.UserInitiated, null);
            AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.DisconnectByUser);
        }

        public void BeginReconnectSession()
        {
            // Shows the reconnect overlay on every current window; EndReconnectSession hides it
            // and SetupInSessionForAutoReconnect calls that.
            foreach (var window in _sessionWindows)
            {
                window.ShowOverlayScreen();
            }
        }

        public void EndReconnectSession()
        {
            foreach (var window in _sessionWindows)
            {
                window.HideOverlayScreen();
            }
        }

        public void WorkspaceStartRebooting()
        {
            Log.Debug("WorkspaceStartRebooting called.");
            
            // Always set pending self-service action
            SetPendingSelfServiceAction(DisconnectReason.Reboot);

            // While streaming, the session is closed with Reboot and CloseInSessionInternal shows
            // the status screen; otherwise the status screen is shown directly.
            if (_stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming])
            {
                CloseInSession(DisconnectReason.Reboot, null);
                AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.RebootByUser);
            }
            else
            {
                _inSessionRouter.NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action.Reboot);
            }
        }

        public void WorkspaceStartRebuilding()
        {
            Log.Debug("WorkspaceStartRebuilding called.");
            
            // Always set pending self-service action
            SetPendingSelfServiceAction(DisconnectReason.Rebuild);

            // Same pattern as WorkspaceStartRebooting with Rebuild as the reason.
            if (_stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming])
            {
                CloseInSession(DisconnectReason.Rebuild, null);
                AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.RebuildByUser);
            }
            else
            {
                _inSessionRouter.NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action.Rebuild);
            }
        }

        public void WorkspaceStartTerminating()
        {
            Log.Debug("WorkspaceStartTerminating called.");
            
            // Always set pending self-service action
            SetPendingSelfServiceAction(DisconnectReason.Terminate);

            // While streaming, the close routes Terminate to session closed rather than the status
            // screen; when not streaming the terminate status screen is shown directly.
            if (_stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming])
            {
                CloseInSession(DisconnectReason.Terminate, null);
                AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.TerminateByUser);
            }
            else
            {
                _inSessionRouter.NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action.Terminate);
            }
        }

        public void WorkspaceStartUpdating()
        {
            Log.Debug("WorkspaceStartUpdating called.");
            
            // Always set pending self-service action
            SetPendingSelfServiceAction(DisconnectReason.ChangeComputeType);

            // Same pattern as WorkspaceStartRebooting with ChangeComputeType as the reason.
            if (_stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming])
            {
                CloseInSession(DisconnectReason.ChangeComputeType, null);
                AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.ChangeComputeTypeByUser);
            }
            else
            {
                _inSessionRouter.NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action.ChangeComputeType);
            }
        }

        /// <summary>
        /// We have to realign window ordering after update or we can end up with the wrong pixels being written to the wrong monitors.
        /// </summary>
        public void RealignWindowOrderBasedOnRetrievedTopologies(List<Topology> topologies)
        {
            // More topologies than windows leaves the order unchanged. With fewer, windows fill
            // the topology slots and the leftover windows follow in their current order.
            if (topologies.Count > _sessionWindows.Count)
            {
                return;
            }

            var mapper = new List<KeyValuePair<Topology, T>>();

            // With one window it maps directly; with one topology and several windows, the window
            // whose cached size equals the topology size goes first, otherwise the current first
            // window.
            if (topologies.Count == 1 && _sessionWindows.Count == 1)
            {
                mapper.Add(new KeyValuePair<Topology, T>(topologies[0], _sessionWindows[0]));
            }
            else if (topologies.Count == 1 && _sessionWindows.Count > 1)
            {
                var topology = topologies[0];
                var localWindow =
                    _sessionWindows.FirstOrDefault(p =>
                            p.LocalCachedWindowDimensions.Width == topology.ScreenArea.Width &&
                            p.LocalCachedWindowDimensions.Height == topology.ScreenArea.Height) ??
                    _sessionWindows.First();

                mapper.Add(new KeyValuePair<Topology, T>(topology, localWindow));
            }
            else
            {
                // To make things easier, mapper is going to prefill with topology, because a topolgoy windows won't change
                // and we can make a few assumptions about placement, the First LocalWindow is going to be primary, and the
                // first topology window will be primary, so let do matching here, and ensure proper placement in a list at 
                // the end with the output.
                for (var i = 0; i < _sessionWindows.Count; i++)
                {
                    Log.Debug(
                        $"LocalWindow [{i}] x[{_sessionWindows[i].LocalCachedWindowDimensions.Left}] " +
                        $"y[{_sessionWindows[i].LocalCachedWindowDimensions.Top}] " +
                        $"w[{_sessionWindows[i].LocalCachedWindowDimensions.Width}] " +
                        $"h[{_sessionWindows[i].LocalCachedWindowDimensions.Height}]");
                }

                for (var i = 0; i < topologies.Count; i++)
                {
                    Log.Debug(
                        $"Received Topology [{i}] x[{topologies[i].ScreenArea.X}] " +
                        $"y[{topologies[i].ScreenArea.Y}] " +
                        $"w[{topologies[i].ScreenArea.Width}] " +
                        $"h[{topologies[i].ScreenArea.Height}]");
                }

                // Each topology gets a slot in received order and windows then fill the slots, so
                // the final list index equals the topology index.
                foreach (var topology in topologies)
                {
                    mapper.Add(new KeyValuePair<Topology, T>(topology, null));
                }

                // Take the sessionwindows in the order the [ "Primary", "Screen1", ..., "ScreenN"] and try to match
                // on the basis of secondary order.
                List<T> sessionWindowsInOrder = _sessionWindows.OrderBy(t => t.LocalCachedWindowDimensions.Width)
                    .ThenBy(t => t.LocalCachedWindowDimensions.Height)
                    .ThenBy(t => t.LocalCachedWindowDimensions.Left)
                    .ThenBy(t => t.LocalCachedWindowDimensions.Top).ToList();

                // First pass: windows, smallest cached width first and then height, left and top,
                // each take the free slot of identical size with the lowest X, then Y. Example:
                // windows cached 1920x1080 at (0,0) and 2560x1440 at (1920,0), with topologies
                // [2560x1440 at (0,0), 1920x1080 at (2560,0)], put the 2560 window in slot 0 and
                // the 1920 window in slot 1.
                foreach (var window in sessionWindowsInOrder)
                {
                    var match = mapper.Where(y => y.Value == null &&
                                                  y.Key.ScreenArea.Width == window.LocalCachedWindowDimensions.Width &&
                                                  y.Key.ScreenArea.Height == window.LocalCachedWindowDimensions.Height)?
                        .OrderBy(x => x.Key.ScreenArea.X).ThenBy(x => x.Key.ScreenArea.Y);

                    if (match != null && match.Any())
                    {
                        var first = match.First();
                        var index = mapper.IndexOf(first);

                        mapper[index] = new KeyValuePair<Topology, T>(first.Key, window);
                        Log.Debug($"Added Received Topology [{index}] to LocalWindow [{_sessionWindows.IndexOf(window)}] with resolution match");
                    }
                }

                // Second pass: windows with no same-size slot, ordered by cached left then top,
                // take the remaining free slots ordered by X then Y, so screen position decides
                // the pairing.
                var unmatchedWindows = sessionWindowsInOrder.Where(y => !mapper.Where(x => x.Value != null).Select(z => z.Value).Contains(y))
                    .OrderBy(t => t.LocalCachedWindowDimensions.Left)
                    .ThenBy(t => t.LocalCachedWindowDimensions.Top).ToList();

                foreach (var window in unmatchedWindows)
                {
                    // Sort to match the primary x,y screens
                    var sameSizeWindows = mapper.Where(y => y.Value == null)
                        .OrderBy(t => t.Key.ScreenArea.X).ThenBy(t => t.Key.ScreenArea.Y);

                    if (sameSizeWindows != null && sameSizeWindows.Any())
                    {
                        var first = sameSizeWindows.First();
                        var index = mapper.IndexOf(first);

                        mapper[index] = new KeyValuePair<Topology, T>(first.Key, window);
                        Log.Debug($"Added Received Topology [{index}] to LocalWindow [{_sessionWindows.IndexOf(window)}] with no resolution match");
                    }
                }
            }

            var newCollection = new List<T>();

            // Since topologies never outnumber windows here, every slot holds a window; indexes
            // past the last slot take the first original window not yet used, so the count is
            // preserved.
            for (var i = 0; i < _sessionWindows.Count; i++)
            {
                if (mapper.Count > i)
                {
                    newCollection.Add(mapper[i].Value);
                }
                else
                {
                    newCollection.Add(_sessionWindows.First(q => !newCollection.Exists(t => t == q)));
                }
            }

            // Replacing the list changes which window each index-based call, such as the image
            // buffer, size and refresh accessors, addresses.
            _sessionWindows = newCollection;
        }

        public void UpdateAppState(WorkspaceAppState appState, bool state)
        {
            _stateManager.UpdateState(appState, state);
        }

        public bool GetAppState(WorkspaceAppState appState)
        {
            // Reads the flag straight from the state manager's dictionary for the given state.
            return _stateManager.WorkspaceAppStates[appState];
        }

        public void StartTransitionView()
        {
            // Shows the transition view with the localized pending message on every window;
            // ProtcoStateChanged calls this for protocol states it does not handle explicitly.
            foreach (T sessionWindow in _sessionWindows)
            {
                sessionWindow.SetTransitionViewVisibility(true);
                sessionWindow.SetTransitionViewText(LocalizedStrings.INSESSION_PENDING_MESSAGE);
            }
        }

        public void StartTransitionViewWithText(String message)
        {
            foreach (T sessionWindow in _sessionWindows)
            {
                sessionWindow.SetTransitionViewVisibility(true);
                sessionWindow.SetTransitionViewText(message);
            }
        }

        public void EndTransitionView()
        {
            // Only hides the transition view; the text stays as last set.
            foreach (T sessionWindow in _sessionWindows)
            {
                sessionWindow.SetTransitionViewVisibility(false);
            }
        }
    }
}
