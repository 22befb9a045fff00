/*
 * Runs the on-screen side of a streaming session in WPF. It creates the session windows with a
 * message hook, forwards cursor and keyboard actions to them, and switches between single-window
 * and full-screen layouts. Any layout change is refused while TeamsScreenSharingIsActive detects a
 * screen-share child window. A monitor picker lists the OS screens as MonitorCanvasItem objects
 * and keeps the selection connected through an adjacency list and a breadth-first search. The
 * layout and the selection are stored as space-separated "X,Y,W,H" strings and restored only when
 * the stored layout matches the current one. On multi-screen layouts HandleReparenting wraps the
 * session windows in one borderless window shaped to their union, and CleanupFullScreenWindow
 * undoes this.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using CommunityToolkit.Mvvm.Input;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.ErrorDialogUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.WindowManager;
using WorkSpacesClient.Windows.InSession;
using WorkSpacesClient.Windows.InSession.Dcv;
using WorkSpacesClient.Windows.InSession.Keyboard;
using WorkSpacesClient.Windows.InSession.Mouse;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UseCases.ErrorDialogUseCase;
using WorkSpacesClient.Windows.UseCases.MenuUseCase;
using ContentControl = System.Windows.Controls.ContentControl;
using Cursor = System.Windows.Input.Cursor;
using Keys = System.Windows.Forms.Keys;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using KeyEventHandler = System.Windows.Input.KeyEventHandler;
using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Windows.Size;
using SystemFonts = System.Windows.SystemFonts;
using Window = System.Windows.Window;
using Screen = System.Windows.Forms.Screen;

namespace WorkSpacesClient.Windows.WindowManager
{
    /// <summary>
    /// Besides managing windows, this object answers the disconnect, Ctrl+Alt+Delete, full-screen,
    /// focus-escape and minimize menu actions. It is also the DataContext of the monitor picker
    /// window, so that window can reach Monitors, VirtualSize and
    /// PrepareFullScreenOnSelectedMonitorsCommand.
    /// </summary>
    public class WpfWindowManager : WindowManagerBase<SessionWindow>, IWpfWindowManager, IDisconnectWorkspaceMenuAction, ISendCtrlAltDeleteMenuAction, IToggleFullScreenMenuAction, IToggleFullScreenOnSelectedMonitorsMenuAction, IFocusEscapeSessionMenuAction, IMinimizedClientMenuAction
    {
        private readonly IMenuPresenterOutput _menuCoordinator;
        private readonly FocusEvent _focusEvent;

        /// <summary>
        /// The three input adapters are assigned by SetupInSession or
        /// SetupInsessionForAutoReconnect and released in CleanupSessionAdapters.
        /// CreateSessionWindow and updateSessionWindow read whatever they hold at that moment, so
        /// setup has to run before windows are created.
        /// </summary>
        private IWindowsKeyboardSyncHandler _keyboardHandler;
        private WindowsMouseEventHandler _mouseEventHandler;
        private WindowsKeyboardBlocker _keyboardBlocker;
        /// <summary>
        /// Mirrors every MonitorCanvasItem whose IsSelected is true; the PropertyChanged handler
        /// from createMonitorCanvasItems adds and removes entries. SaveLatestMonitorConfig and
        /// GetSelectedScreens read it, and LoadLastAppliedMonitorSelection clears it.
        /// </summary>
        private HashSet<MonitorCanvasItem> selectedMonitors;
        /// <summary>
        /// The monitor picker window. It is recreated when null or no longer loaded, and
        /// cleanUpPopups closes it and sets it back to null.
        /// </summary>
        private MonitorsWindow monitorsWindow;
        private const bool assertAdjacency = true;
        /// <summary>
        /// Entry i holds the monitors touching the monitor whose Number is i + 1, and that monitor
        /// itself is included. CreateAdjacencyList rebuilds it every time Monitors is rebuilt.
        /// </summary>
        private List<HashSet<MonitorCanvasItem>> adjacencyList;
        /// <summary>
        /// Rebuilt in place by createMonitorCanvasItems in Screen.AllScreens order, so position i
        /// holds the item numbered i + 1.
        /// </summary>
        public ObservableCollection<MonitorCanvasItem> Monitors { get; private set; }
        public Size VirtualSize { get; private set; }
        private readonly DialogService _dialogService;

        /// <summary>
        /// Both fields are static so that the static EndDragWithFrame and the ProcessExit handler
        /// can see the drag setting that StartDragWithFrame saved and whether it is currently
        /// switched off.
        /// </summary>
        private static int _userPreferenceDragFullWindow;
        private static bool _isDragFullWindowSuspended;
        /// <summary>
        /// The screen list seen at the last geometry change or at session setup;
        /// DisplaySettingsChanged uses it to ignore events that leave every screen's bounds the
        /// same.
        /// </summary>
        private Screen[] _previousScreens;
        /// <summary>
        /// The top-level wrapper that holds the reparented session windows. It is null when no
        /// wrapper exists, and a hidden wrapper counts as not reparented (see _isReparented).
        /// </summary>
        private Window _fullScreenWindow;

        private string latestOSDesktopLayout = "";
        private string latestSelectedMonitors = "";

        public WpfWindowManager(
            ISettingsInteractor settingsInteractor,
            IMenuPresenterOutput menuCoordinator,
            IStateManager stateManager,
            IInSessionRouter inSessionRouter,
            ISessionManager sessionManager,
            IAddInsManagerNotifier addInsManagerNotifier,
            ProtocolManager protocolManager,
            MenuInteractor menuInteractor,
            FocusEvent focusEvent,
            DialogService dialogService,
            DisconnectEvent disconnectEvent,
            InSessionInteractor inSessionInteractor,
            ConnectAttemptTracker connectAttempt,
            IResourceManager resourceManager)
                : base(
                      stateManager,
                      inSessionRouter,
                      disconnectEvent,
                      protocolManager,
                      dialogService,
                      settingsInteractor,
                      menuInteractor,
                      sessionManager,
                      inSessionInteractor,
                      connectAttempt,
                      resourceManager
                    )
        {
            _focusEvent = focusEvent;
            _menuCoordinator = menuCoordinator;

            _dialogService = dialogService;

            // Screen layout changes reach DisplaySettingsChanged, which rebuilds the picker and
            // re-enters the active full-screen mode.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += DisplaySettingsChanged;

            if (addInsManagerNotifier != null)
            {
                addInsManagerNotifier.AddInWindowCreated += OnAddInWindowCreated;
            }

            if (disconnectEvent == null)
            {
                Log.Warning("Cannot subscribe to SessionDisconnected events");
            }
            else
            {
                // On disconnect under the "DCV" protocol the wrapper is closed, not just hidden,
                // so the session windows go back to the desktop and the wrapper reference is
                // dropped.
                disconnectEvent.SessionDisconnected += (object sender, EventArgs args) =>
                {
                    if (_protocolManager.Name == "DCV")
                    {
                        CleanupFullScreenWindow(true);
                    }
                };
            }

            // If the process ends in the middle of a drag, the user's full-window-drag setting
            // would stay switched off. This handler switches it back.
            AppDomain.CurrentDomain.ProcessExit += (object sender, EventArgs args) =>
            {
                if (_isDragFullWindowSuspended && (_userPreferenceDragFullWindow != 0))
                {
                    // Reached only when StartDragWithFrame switched the setting off and the saved
                    // user preference was non-zero; passing 1 turns full-window drag back on.
                    NativeMethods.SetSystemParametersInfo(NativeMethods.SPI_SETDRAGFULLWINDOWS, 1, 0, 0);
                    Log.Info("ProcessExit: Restored drag window setting to full-drag mode.");
                }
            };
        }

        public ContentControl GetContentControlAt(int index)
        {
            // The index goes straight into _sessionWindows, so an index outside the list throws.
            return _sessionWindows[index].GetContentControl();
        }

        /// <summary>
        /// Always reads the first session window, so at least one window must exist and be shown;
        /// otherwise the cast result or the indexing fails.
        /// </summary>
        public HwndSource WindowSource => (HwndSource)PresentationSource.FromVisual(_sessionWindows[0]);

        public IntPtr[] WindowHandles
        {
            get
            {
                var windowHandles = new IntPtr[0];
                // ExecuteOnMainThread blocks until the dispatcher has run the lambda, so
                // windowHandles is assigned before it is returned. If the lambda throws, the error
                // is logged and the empty array from above is returned.
                ExecuteOnMainThread(() => windowHandles = _sessionWindows == null ? Array.Empty<IntPtr>() : _sessionWindows.Select(w => w.GetHwnd()).ToArray());

                return windowHandles;
            }
        }

        private void DisplaySettingsChanged(object sender, EventArgs e)
        {
            // Changes to screen properties that are not related to size and
            // orientation are ignored.
            if ((_previousScreens != null) &&
                (_previousScreens.Length == Screen.AllScreens.Length))
            {
                // Compared index by index. The same count and the same Bounds at every index mean
                // no geometric change, so the method returns early. Two screens that swap
                // positions in the list count as a change. If the count differs, or this is the
                // first event after setup with no snapshot, the comparison is skipped and the
                // event is always processed.
                bool screenGeometryUnchanged = true;
                for (int i = 0; i < Screen.AllScreens.Length; i++)
                {
                    if (_previousScreens[i].Bounds != Screen.AllScreens[i].Bounds)
                    {
                        screenGeometryUnchanged = false;
                        break;
                    }
                }

                if (screenGeometryUnchanged) return;
            }
            // The snapshot is updated before the streaming check, so a change that happens outside
            // a session still becomes the baseline for the next event.
            _previousScreens = Screen.AllScreens;

            Log.Info("Screens changed");
            // Window layouts exist only while streaming, so there is nothing to adjust outside
            // that state.
            if (!_stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming])
            {
                return;
            }

            // The picker content is rebuilt first so that Monitors, the adjacency list and the
            // restored selection match the new screens. Only then is the current mode re-entered,
            // with forceTopologyChange set to true.
            CreateMonitorDisplayContent();
            if (_settingsInteractor.IsWindowFullScreen)
            {
                EnterFullScreenMode(true);
            }
            else if (_settingsInteractor.IsWindowFullScreenOnSelectedMonitors)
            {
                // Redo the selection of monitors, populating this time retaining selection:
                EnterFullScreenOnSelectedMonitorsMode(true);
            }
            else
            {
                // Single window mode: dependent on the number of screens, ensure the
                // menu item to enter fullscreen either for all monitors or the ability to
                // select monitors is shown.
                base.UpdateFullScreenMenuText();
                // Choosing a subset of monitors only makes sense with at least two screens, so the
                // menu entry is shown or hidden from the live screen count.
                if (Screen.AllScreens.Length > 1)
                {
                    _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, true);
                }
                else
                {
                    _menuInteractor.UpdateMenuVisibility(MenuIdentifier.ENTER_FULL_SCREEN_ON_SELECTED_MONITORS, false);
                    // With a single screen, an open picker window no longer applies and is closed.
                    cleanUpPopups();
                }
            }
        }

        /// <summary>
        /// Walks the child windows of parentHandle through EnumChildWindows and reports whether any
        /// of them has the screen-share class name. The callback returns false to stop the walk at
        /// the first match, and the captured flag carries the result out.
        /// </summary>
        private static bool DetectScreenShareWindowInChildren(IntPtr parentHandle, bool anyVersion)
        {
            var found = false;

            NativeMethods.EnumChildWindows(parentHandle, (childHandle, lParam) =>
            {
                var className = new StringBuilder(256);
                // The class name is read into a 256-character buffer, which is plenty for the
                // names compared below.
                NativeMethods.GetClassName(childHandle, className, className.Capacity);
                Log.Debug($"Found window with class name '{className}' 0x{childHandle:X}");

                var classNameStr = className.ToString();
                // With anyVersion set, any class name that starts with the prefix matches;
                // otherwise only the exact name matches.
                if (anyVersion ? classNameStr.StartsWith("ScreenShareVdiWindow") : classNameStr == "ScreenShareVdiWindow")
                {
                    Log.Debug("Found ScreenShareVdiWindow");
                    found = true;

                    // Stop enumeration
                    return false;
                }

                return true;
            }, 0);

            return found;
        }

        private bool TeamsScreenShareWindowExists(bool anyVersion)
        {
            Log.Debug("Looking for Teams `ScreenShareVdiWindow` window");
            var found = false;

            if (_isReparented)
            {
                // Once reparented, the session windows are children of the wrapper, so a single
                // search under the wrapper covers all of them.
                found = DetectScreenShareWindowInChildren(new WindowInteropHelper(_fullScreenWindow).Handle, anyVersion);
            }
            else
            {
                // Without a wrapper, each session window is searched on its own, stopping at the
                // first one that contains a match.
                foreach (var sessionWindow in _sessionWindows)
                {
                    if (DetectScreenShareWindowInChildren(sessionWindow.GetHwnd(), anyVersion))
                    {
                        found = true;
                        break;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns true, meaning that the caller must not change the layout, only when the protocol
        /// name is "DCV", WindowsDcvProtocolAdapter.TeamsOptimizationEnabled is set, and a
        /// screen-share window is found. The checks run cheapest first, so the window enumeration
        /// happens only when the first two pass.
        /// </summary>
        private bool TeamsScreenSharingIsActive(bool anyVersion)
        {
            // Teams optimization only supported on DCV
            if (!string.Equals(_protocolManager.Name, "DCV"))
            {
                return false;
            }

            // Teams optimization not enabled
            if (!WindowsDcvProtocolAdapter.TeamsOptimizationEnabled)
            {
                return false;
            }

            // we're not detecting active screenshare
            if (!TeamsScreenShareWindowExists(anyVersion))
            {
                return false;
            }

            // The error dialog appears only for the strict check (anyVersion false) used by the
            // layout methods. StartDragWithFrame passes true and gets a silent answer.
            if (!anyVersion)
            {
                Log.Warning("Can't change layout if Microsoft Teams screenshare is active");
                // The dialog is shown on the dispatcher thread. If _dialogService is null, no
                // dialog appears, but the method still returns true and the layout change is still
                // refused.
                ExecuteOnMainThread(() => _dialogService?.ShowDialog<TeamsFullscreenErrorDialogViewModel, ErrorDialogPresenter, IErrorDialogPresenterInput, IErrorDialogPresenterOutput>(false, (vm, presenter) =>
                {
                    presenter.SetErrorContext(new ErrorDialogContext(
                            ErrorCode.CLIENT_PRECONDITIONS_NOT_MET,
                            LocalizedStrings.FULLSCREEN_NOT_ALLOWED,
                            LocalizedStrings.CHANGE_LAYOUT_NOT_ALLOWED_WITH_MS_TEAMS_SHARE
                    ));
                }, false));
            }

            return true;
        }

        /// <summary>
        /// See WindowManagerBase::EnterFullScreenMode
        /// </summary>
        /// <param name="forceTopologyChange">If true, monitors change.</param>
        public override void EnterFullScreenMode(bool forceTopologyChange = false)
        {
            // Vetoes the change before the base class touches the window layout, so nothing is
            // changed while screen sharing is active.
            if (TeamsScreenSharingIsActive(false))
            {
                return;
            }

            base.EnterFullScreenMode(forceTopologyChange);
        }

        /// <summary>
        /// Same veto as EnterFullScreenMode, applied before the picker-based full-screen mode is
        /// entered.
        /// </summary>
        public override void EnterFullScreenOnSelectedMonitorsMode(bool forceTopologyChange = false)
        {
            if (TeamsScreenSharingIsActive(false))
            {
                return;
            }

            base.EnterFullScreenOnSelectedMonitorsMode(forceTopologyChange);
        }

        /// <summary>
        /// Same veto for entering full screen on an explicit list of screens, which is the path
        /// PrepareFullScreenOnSelectedMonitors and recoverFullScreenOnSelectedMonitorsMode use.
        /// </summary>
        public override void EnterFullScreenGivenSelectedMonitors(List<LocalScreen> screens, bool forceTopologyChange = false)
        {
            if (TeamsScreenSharingIsActive(false))
            {
                return;
            }

            base.EnterFullScreenGivenSelectedMonitors(screens, forceTopologyChange);
        }

        /// <summary>
        /// See WindowManagerBase::EnterSingleWindowMode
        /// </summary>
        public override void EnterSingleWindowMode()
        {
            if (TeamsScreenSharingIsActive(false))
            {
                return;
            }

            // Under "DCV" the session windows are first moved out of the wrapper, which is hidden
            // rather than closed, so the base class then works on top-level windows.
            if (string.Equals(_protocolManager.Name, "DCV"))
            {
                CleanupFullScreenWindow(false);
            }

            base.EnterSingleWindowMode();
        }

        public override void ExecuteOnMainThread(Action action)
        {
            // This is a WPF-specific implementation because not-yet-converted
            // C++/CLI code (i.e. the protocol adapter) may call this during
            // module cleanup. In such cases the managed-unmanaged boundary is
            // in a weird state, and C#/.NET's marshalling can end up calling
            // this outside of the current thread's apartment, causing the
            // InvalidComObjectException.
            Application.Current.Dispatcher.Invoke(() => {
                // Dispatcher.Invoke is synchronous, so the caller waits for the action to finish.
                // Exceptions are logged here and never reach the caller, which therefore cannot
                // detect a failed action.
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Log.Error(e.Message + Environment.NewLine + e.StackTrace);
                }
            });
        }

        protected override void CleanupSessionAdapters()
        {
            // Expects a prior SetupInSession call to have assigned both adapters. The keyboard
            // handler and keyboard blocker are disposed; the mouse handler is only dropped. All
            // three are nulled before the base cleanup runs.
            _keyboardHandler.Dispose();
            _keyboardHandler = null;
            _mouseEventHandler = null;
            _keyboardBlocker.Dispose();
            _keyboardBlocker = null;
            base.CleanupSessionAdapters();
        }

        public void UpdateCursor(System.Windows.Forms.Cursor cursor)
        {
            // A null cursor is ignored, so the windows keep their current cursor.
            if (cursor == null)
            {
                return;
            }

            // Every session window gets the same cursor, and the updates run on the dispatcher
            // thread because they touch WPF windows.
            ExecuteOnMainThread(() =>
            {
                foreach (var window in _sessionWindows)
                {
                    window.UpdateCursor(cursor);
                }
            });
        }

        protected override void OnInSessionWindowShown()
        {
            Log.Debug("Hide Main Window.");
            // Once a session window is on screen, the application's main window is hidden instead
            // of closed; the null check covers the case where there is no main window.
            Application.Current.MainWindow?.Hide();
        }

        /// <summary>
        /// Stores the input adapters for the windows the base class is about to create and records
        /// the current screens. This way the first DisplaySettingsChanged compares against the
        /// layout at connection time.
        /// </summary>
        public void SetupInSession(IWindowsKeyboardSyncHandler keyboardHandler,
            WindowsMouseEventHandler mouseEventHandler,
            TopologyChangedHandler topologyChangedHandler,
            WindowsKeyboardBlocker keyboardBlocker
        )
        {
            _keyboardHandler = keyboardHandler;
            _mouseEventHandler = mouseEventHandler;
            _keyboardBlocker = keyboardBlocker;

            _previousScreens = Screen.AllScreens;
            base.SetupInSession(topologyChangedHandler);
        }

        /// <summary>
        /// Same steps as SetupInSession, but hands over to the base class's auto-reconnect setup
        /// path.
        /// </summary>
        public void SetupInsessionForAutoReconnect(IWindowsKeyboardSyncHandler keyboardHandler,
            WindowsMouseEventHandler mouseEventHandler,
            TopologyChangedHandler topologyChangedHandler,
            WindowsKeyboardBlocker keyboardBlocker
        )
        {
            _keyboardHandler = keyboardHandler;
            _mouseEventHandler = mouseEventHandler;
            _keyboardBlocker = keyboardBlocker;

            _previousScreens = Screen.AllScreens;
            base.SetupInSessionForAutoReconnect(topologyChangedHandler);
        }

        private void SaveFullScreenMode(bool fullscreen)
        {
            _settingsInteractor.SaveIsWindowFullScreen(fullscreen);
        }

        /// <summary>
        /// Calling cleanUpPopups first closes and clears any existing picker, so
        /// CreateMonitorDisplayContent always builds a fresh window with freshly loaded monitors
        /// and selection. The window is centred and made topmost before it is shown.
        /// </summary>
        public override void showForm()
        {
            cleanUpPopups();
            CreateMonitorDisplayContent();
            monitorsWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            monitorsWindow.Activate();
            monitorsWindow.Topmost = true;
            monitorsWindow.Show();
        }

        public override void cleanUpPopups()
        {
            Log.Info("Cleaning up popups.");
            if (monitorsWindow != null)
            {
                // Runs synchronously on the dispatcher, so monitorsWindow is already null when
                // this method returns. Clearing DataContext detaches the closed window from this
                // object.
                ExecuteOnMainThread(() => {
                    monitorsWindow.Close();
                    monitorsWindow.DataContext = null;
                    monitorsWindow = null;
                });
            } 
        }

        /// <summary>
        /// Returns true only when at least one monitor was found and the stored layout matches the
        /// current monitors. A false result makes recoverFullScreenOnSelectedMonitorsMode fall back
        /// to single-window mode.
        /// </summary>
        private bool CreateMonitorDisplayContent()
        {
            if (Monitors == null)
            {
                Monitors = new ObservableCollection<MonitorCanvasItem>();
            }

            if (selectedMonitors == null)
            {
                selectedMonitors = new HashSet<MonitorCanvasItem>();
            }
            
            // A picker that was closed is no longer loaded and cannot be reused, so it is replaced
            // by a new window.
            if (monitorsWindow == null || !monitorsWindow.IsLoaded)
            {
                cleanUpPopups();
                monitorsWindow = new MonitorsWindow();
                monitorsWindow.DataContext = this;
            }

            var isConsistent = false;
            // Runs on the picker's dispatcher. The lambda's return value is thrown away, and the
            // result travels out through the captured isConsistent. With no monitors the lambda
            // exits early and isConsistent stays false.
            monitorsWindow.Dispatcher.Invoke(() =>
            {
                var monitorsLayout = GetCurrentOSDesktopLayout();
                if (monitorsLayout.Count < 1)
                {
                    Log.Debug("No monitors to display.");
                    return false;
                }

                // The canvas size is computed before the items are created, from the same layout
                // list.
                VirtualSize = CalculateVirtualSize(monitorsLayout);
                createMonitorCanvasItems(monitorsLayout);

                // Load previously applied monitor configuration:
                isConsistent = this.LoadLastAppliedMonitorSelection();
                return isConsistent;
            });

            return isConsistent;

        }

        /// <summary>
        /// Replaces the contents of Monitors with one item per monitor wrapper, numbering them from
        /// 1 in list order, and then builds the adjacency list over the complete set.
        /// </summary>
        private void createMonitorCanvasItems(List<MonitorWrapper> monitorsLayout)
        {
            Monitors.Clear();
            for (int i = 0; i < monitorsLayout.Count; i++)
            {
                var monitorWrapper = monitorsLayout[i];
                // Used as the label whenever the wrapper has no friendly name.
                string monitorFriendlyName = "Internal Display";
                if (!string.IsNullOrEmpty(monitorWrapper.FriendlyName))
                {
                    monitorFriendlyName = monitorWrapper.FriendlyName;
                }

                // Example: a 1920 by 1080 monitor without a friendly name is labelled "Internal
                // Display (1920x1080)".
                string monitorFriendlyNameWithDimensions = $"{monitorFriendlyName} ({monitorWrapper.Width}x{monitorWrapper.Height})";
                // Number i + 1 doubles as the key into adjacencyList (index Number - 1).
                MonitorCanvasItem monitorCanvasItem = new MonitorCanvasItem(monitorFriendlyNameWithDimensions, monitorWrapper, i + 1);

                // Attach a PropertyChanged event handler to manage selectedMonitors
                monitorCanvasItem.PropertyChanged += (s, e) =>
                {
                    // Only IsSelected changes matter. Each change updates selectedMonitors,
                    // enables Apply only while at least one monitor is selected, and recomputes
                    // which monitors may still be clicked. Selections restored by
                    // LoadLastAppliedMonitorSelection also pass through here, which is how they
                    // reach selectedMonitors.
                    if (e.PropertyName == nameof(MonitorCanvasItem.IsSelected))
                    {
                        if (monitorCanvasItem.IsSelected)
                            selectedMonitors.Add(monitorCanvasItem);
                        else
                            selectedMonitors.Remove(monitorCanvasItem);

                        // Enable/disable the "Apply" button:
                        monitorsWindow.applyButton.IsEnabled = selectedMonitors.Count > 0;

                        // Call AssertAdjacency when the selection changes
                        AssertAdjacency();
                    }
                };

                Monitors.Add(monitorCanvasItem);
            }
            // Built only after every item has been added, because CreateAdjacencyList indexes by
            // Number across the whole collection.
            CreateAdjacencyList();
        }

        // Have to check if all selected monitors are reachable like BFS
        private void AssertAdjacency()
        {
            // Disable all non-selected monitors initially
            foreach (var monitor in Monitors)
            {
                // With nothing selected, every monitor is clickable. Once any monitor is selected,
                // all of them are first disabled, and the loop below re-enables the ones that keep
                // the selection contiguous.
                monitor.IsEnabled = selectedMonitors.Count == 0;
            }

            // Make sure all adjacent monitors of selected monitors are enabled
            foreach (var monitor in selectedMonitors)
            {
                // Only monitors touching a selected one can be added. Each monitor is in its own
                // adjacency set, so the selected monitors themselves also stay enabled here.
                foreach (var adjacent in adjacencyList[monitor.Number - 1])
                {
                    adjacent.IsEnabled = true;
                }
            }

            // Example: monitors A, B and C side by side, all selected. Removing B leaves A and C
            // unconnected, so B is disabled and cannot be deselected. Removing A or C leaves a
            // connected pair, so those two stay enabled.
            if (selectedMonitors.Count > 2) // If only 2 monitors are selected, anything goes as long as they are adjacent.
            {
                foreach (var selectedMonitor in selectedMonitors)
                {
                    // Create a temporary HashSet containing all the other selected monitors except the current one
                    HashSet<MonitorCanvasItem> tempMonitors = new HashSet<MonitorCanvasItem>(selectedMonitors);
                    // The candidate is removed from a copy, so the live selection is unchanged;
                    // the remaining set always has at least two members because this branch needs
                    // more than two.
                    tempMonitors.Remove(selectedMonitor);
                    // Now perform BFS on the HashSet with the current monitor removed
                    selectedMonitor.IsEnabled = IsConnectedComponent(tempMonitors);
                }
            }
        }

        /// <summary>
        /// Resets every monitor to enabled and unselected, then checks whether the stored layout
        /// holds exactly the current monitors' keys. If it does, it reselects the monitors whose
        /// keys are in the stored selection. It returns false on any mismatch. With no stored
        /// layout it returns true and leaves nothing selected.
        /// </summary>
        public bool LoadLastAppliedMonitorSelection()
        {
            selectedMonitors.Clear();
            foreach (var monitor in Monitors)
            {
                monitor.IsEnabled = true;
                monitor.IsSelected = false;
            }
            // Each reset of IsSelected above goes through the PropertyChanged handler, so the
            // Apply button is set explicitly here after the handlers have run.
            monitorsWindow.applyButton.IsEnabled = false;            

            bool isConsistent = true;

            // Retrive previous OS Desktop Layout from settings:
            string storedOSDesktopLayout = _settingsInteractor.LoadLatestOSDesktopLayout();
            // An empty or missing stored layout skips all checks; the method then returns true
            // with nothing selected.
            if (!string.IsNullOrEmpty(storedOSDesktopLayout))
            {
                var storedLayoutMonitorsData = storedOSDesktopLayout.Split(' ');
                // The HashSet removes duplicate keys, so the count comparison below is against the
                // number of distinct stored entries.
                HashSet<string> monitorsData = new HashSet<string>(storedLayoutMonitorsData);

                if (Monitors.Count != monitorsData.Count)
                    isConsistent = false;

                if (isConsistent)
                {
                    // Example: a stored value of "0,0,1920,1080 1920,0,1280,1024" matches only
                    // when there are exactly two monitors with those positions and sizes.
                    foreach (var monitor in Monitors)
                    {
                        // Construct key for this monitor
                        var key = $"{monitor.Monitor.X},{monitor.Monitor.Y},{monitor.Monitor.Width},{monitor.Monitor.Height}";

                        // Check if this monitor's key is in the stored layout's monitor data
                        if (!monitorsData.Contains(key))
                        {
                            isConsistent = false;
                            break;
                        }
                    }
                }

                // Retrive previous Selected Monitors from settings:
                if (isConsistent)
                {
                    // Only null is skipped. An empty string splits into a single empty entry that
                    // matches no monitor key, so nothing gets selected.
                    string storedSelectedMonitors = _settingsInteractor.LoadSelectedMonitors();
                    if (storedSelectedMonitors != null)
                    {
                        var storedSelectedMonitorsData = storedSelectedMonitors.Split(' ');
                        HashSet<string> selectedMonitorsData = new HashSet<string>(storedSelectedMonitorsData);

                        foreach (var monitor in Monitors)
                        {
                            // Construct key for this monitor
                            var key = $"{monitor.Monitor.X},{monitor.Monitor.Y},{monitor.Monitor.Width},{monitor.Monitor.Height}";

                            // Check if this monitor's key is in the selected monitors
                            if (selectedMonitorsData.Contains(key))
                            {
                                // Setting IsSelected triggers the handler, which adds the monitor
                                // to selectedMonitors and re-runs AssertAdjacency.
                                monitor.IsSelected = true;
                            }
                        }
                    }
                }
            }
            return isConsistent;
        }
        /// <summary>
        /// Breadth-first search from an arbitrary member that only follows edges to other members
        /// of the set. It returns true when every member is reached. The set must not be empty,
        /// because the start is taken with First().
        /// </summary>
        private bool IsConnectedComponent(HashSet<MonitorCanvasItem> monitors)
        {
            HashSet<int> visited = new HashSet<int>();
            Queue<MonitorCanvasItem> queue = new Queue<MonitorCanvasItem>();

            // Start from any monitor in the set
            visited.Add(monitors.First().Number);
            queue.Enqueue(monitors.First());

            while (queue.Any())
            {
                var currentMonitor = queue.Dequeue();

                foreach (var otherMonitor in monitors)
                {
                    // A neighbour is queued only if it belongs to the set and has not been
                    // visited; visits are tracked by Number.
                    if (!visited.Contains(otherMonitor.Number) && adjacencyList[currentMonitor.Number - 1].Contains(otherMonitor))
                    {
                        visited.Add(otherMonitor.Number);
                        queue.Enqueue(otherMonitor);
                    }
                }
            }

            // Equal counts mean the search reached every member, so the set is connected.
            return monitors.Count == visited.Count;
        }

        /// <summary>
        /// Compares every ordered pair of monitors, so each adjacency appears in both directions,
        /// and every monitor ends up in its own set because it is paired with itself.
        /// </summary>
        private void CreateAdjacencyList()
        {
            // Create a list of HashSets
            adjacencyList = new List<HashSet<MonitorCanvasItem>>();

            // Initiate an empty HashSet for each monitor
            for (int i = 0; i < Monitors.Count; ++i)
            {
                adjacencyList.Add(new HashSet<MonitorCanvasItem>());
            }

            // Check possible connections between each pair of monitors
            foreach (var monitor1 in Monitors)
            {
                foreach (var monitor2 in Monitors)
                {
                    // If the monitors are adjacent, add each one to the other's HashSet
                    if (AreAdjacent(monitor1.Monitor, monitor2.Monitor))
                    {
                        adjacencyList[monitor1.Number - 1].Add(monitor2);
                    }
                }
            }
        }

        /// <summary>
        /// Treats both rectangles as closed ranges, so edges or corners that only touch count as
        /// adjacent. Example: a at X 0 and width 1920 has a right edge of 1920; b at X 1920 is
        /// adjacent when the vertical ranges meet, but b at X 1921 is not, because 1921 &gt; 1920.
        /// </summary>
        private bool AreAdjacent(MonitorWrapper a, MonitorWrapper b)
        {
            uint aLeft = a.X;
            uint aTop = a.Y;
            uint aRight = a.X + a.Width;
            uint aBottom = a.Y + a.Height;

            uint bLeft = b.X;
            uint bTop = b.Y;
            uint bRight = b.X + b.Width;
            uint bBottom = b.Y + b.Height;

            // Check horizontal overlap
            if (aLeft > bRight || bLeft > aRight) return false;

            // Check vertical overlap
            if (aTop > bBottom || bTop > aBottom) return false;

            return true;
        }

        /// <summary>
        /// The union starts from a zero-size rectangle at the origin, so the result spans from
        /// (0,0) to the furthest corner. Example: monitors at (0,0,1920,1080) and
        /// (1920,0,1280,1024) give 3200 by 1080.
        /// </summary>
        public Size CalculateVirtualSize(List<MonitorWrapper> monitors)
        {
            Rect boundingBox = new Rect();
            foreach (var item in monitors)
            {
                boundingBox = Rect.Union(boundingBox, new Rect(item.X, item.Y, item.Width, item.Height));
            }
            return new Size(boundingBox.Width, boundingBox.Height);
        }

        /// <summary>
        /// Builds one MonitorWrapper per OS screen. Positions are shifted so the layout starts at
        /// non-negative coordinates, and position and size are divided by the scale factors
        /// computed below. Screens whose wrapper cannot be built are logged and left out.
        /// </summary>
        public List<MonitorWrapper> GetCurrentOSDesktopLayout()
        {
            var currentLayout = new List<MonitorWrapper>();

            var minX = Screen.AllScreens.Min(x => x.Bounds.X);
            var minY = Screen.AllScreens.Min(x => x.Bounds.Y);

            // Only negative minimums shift the layout. Example: a screen at X -1920 gives minX
            // 1920, so that screen lands at 0 and a screen at 0 moves to 1920. Non-negative
            // minimums add nothing.
            minX = minX < 0 ? -minX : 0;
            minY = minY < 0 ? -minY : 0;

            // Get the DPI scale
            PresentationSource presentationSource = PresentationSource.FromVisual(Application.Current.MainWindow);
            // Now calculate the DPI scale factors
            var dpiScaleX = (SystemParameters.PrimaryScreenWidth * 96) / SystemParameters.WorkArea.Width;
            // Both factors come from the primary screen's system parameters, and the same factors
            // are applied to every screen.
            var dpiScaleY = (SystemParameters.PrimaryScreenHeight * 96) / SystemParameters.WorkArea.Height;

            Screen[] allScreens = Screen.AllScreens;

            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                try
                {
                    Screen screen = allScreens[i];
                    MonitorWrapper monitor = new MonitorWrapper(
                        screen.DeviceName,
                        ViewerWPF.MonitorFriendlyNamer.DeviceFriendlyName(screen),
                        (uint)(screen.Bounds.Width / dpiScaleX),
                        (uint)(screen.Bounds.Height / dpiScaleY),
                        (uint)((screen.Bounds.X + minX) / dpiScaleX),
                        (uint)((screen.Bounds.Y + minY) / dpiScaleY),
                        screen.Primary,
                        96u)
                    {
                        // The original Screen is kept on the wrapper because GetSelectedScreens
                        // reads its bounds and primary flag.
                        LocalScreen = screen
                    };

                    currentLayout.Add(monitor);
                }
                catch (Exception exc)
                {
                    // One failing screen leaves the list one entry shorter but does not stop the
                    // loop.
                    Log.Error("Unable to create monitor: " + exc.Message);
                    continue;
                }

            }

            return currentLayout;
        }

        /// <summary>
        /// Returns every OS screen with the primary screen moved to the front, so screens[0] is
        /// always the primary one.
        /// </summary>
        public override List<LocalScreen> GetScreens()
        {
            var screens = new List<LocalScreen>();

            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                var screen = Screen.AllScreens[i];
                // Orientation comes from the bounds alone: 1920 by 1080 gives Degree0, and 1080 by
                // 1920 gives Degree90. A square screen counts as Degree0.
                var localScreen = new LocalScreen(screen.Bounds, i, screen.Primary, screen.Bounds.Width >= screen.Bounds.Height ? ScreenRotation.Degree0 : ScreenRotation.Degree90);
                if (screen.Primary)
                {
                    screens.Insert(0, localScreen);
                }
                else
                {
                    screens.Add(localScreen);
                }
            }

            return screens;
        }

        /// <summary>
        /// Same conversion as GetScreens, but only for the selected monitors. The index passed is
        /// the monitor's 1-based Number, and the non-primary screens keep the HashSet's enumeration
        /// order.
        /// </summary>
        private List<LocalScreen> GetSelectedScreens()
        {
            var screens = new List<LocalScreen>();

            foreach (var monitor in selectedMonitors)
            {
                var screen = monitor.Monitor.LocalScreen;
                var localScreen = new LocalScreen(screen.Bounds, monitor.Number, screen.Primary, screen.Bounds.Width >= screen.Bounds.Height ? ScreenRotation.Degree0 : ScreenRotation.Degree90);
                if (screen.Primary)
                {
                    screens.Insert(0, localScreen);
                }
                else
                {
                    screens.Add(localScreen);
                }
            }

            return screens;
        }

        /// <summary>
        /// Writes two space-separated lists of "X,Y,W,H" keys, the same format
        /// LoadLastAppliedMonitorSelection parses. Example: "0,0,1920,1080 1920,0,1280,1024" for
        /// the layout, and a subset of those keys for the selection.
        /// </summary>
        private void SaveLatestMonitorConfig()
        {
            // Save latest used OS Desktop Monitors config
            var osDesktopLayoutData = new List<string>();
            foreach (var monitor in Monitors)
            {
                osDesktopLayoutData.Add($"{monitor.Monitor.X},{monitor.Monitor.Y},{monitor.Monitor.Width},{monitor.Monitor.Height}");
            }
            var layoutString = string.Join(" ", osDesktopLayoutData);
            _settingsInteractor.SaveLatestOSDesktopLayout(layoutString);

            // Save latest used selected monitors
            osDesktopLayoutData.Clear();
            foreach (var monitor in selectedMonitors)
            {
                osDesktopLayoutData.Add($"{monitor.Monitor.X},{monitor.Monitor.Y},{monitor.Monitor.Width},{monitor.Monitor.Height}");
            }
            var selectedString = string.Join(" ", osDesktopLayoutData);

            _settingsInteractor.SaveSelectedMonitors(selectedString);
        }

        private void PrepareFullScreenOnSelectedMonitors()
        {
            try
            {
                // The configuration is saved before the picker closes, so the next picker or
                // recovery call finds this selection even if entering full screen fails.
                SaveLatestMonitorConfig();

                // The picker closes before the layout change; selectedMonitors survives the close,
                // so the screens are read afterwards.
                monitorsWindow.Close();
                var screens = GetSelectedScreens();

                EnterFullScreenGivenSelectedMonitors(screens);
            }
            catch (Exception exc)
            {
                Log.Error("Entering preparing full screen on selected monitors: " + exc.Message);
                // Failures are logged and emitted as a metric instead of being rethrown, so the
                // command invoker never sees them.
                Metric.Emit(
                    Operation.FullScreenChangeRetrigger,
                    MetricResult.Error,
                    new KeyValuePair<Dimension, string>(Dimension.MessageDescription, exc.Message)
                );
            }
        }

        /// <summary>
        /// Restores picker-based full screen, for example after a reconnect. If the stored layout
        /// no longer matches, it falls back to single-window mode. With a match, it re-enters full
        /// screen on the restored selection, provided at least one monitor is selected.
        /// </summary>
        public override void recoverFullScreenOnSelectedMonitorsMode()
        {
            if (!CreateMonitorDisplayContent())
            {
                // If no configuration is loaded then enter single window mode:
                EnterSingleWindowMode();
            }
            else
            {
                // Possibly coming from topology change (event was detected only after connection)
                // Enter full screen on selected monitors (if multi-monitor screenshare)
                var screens = GetSelectedScreens();
                // A matching layout with an empty stored selection leaves the mode unchanged.
                if (screens.Count >= 1)
                {
                    EnterFullScreenGivenSelectedMonitors(screens);
                }
            }
        }

        /// <summary>
        /// Creates nothing until the protocol supplies settings, and stops at the protocol's
        /// maximum screen count. Each new window gets the current input adapters and is added to
        /// _sessionWindows before it is shown.
        /// </summary>
        protected override void CreateSessionWindow(WindowPosition windowPosition)
        {
            if (_protocolManager.SettingsAdapter == null)
            {
                return;
            }

            if (_sessionWindows.Count >= _protocolManager.SettingsAdapter.MaxNumberOfScreens)
            {
                return;
            }

            // The casts expect the menu coordinator to be a MenuCoordinator and the keyboard
            // handler to also implement IWindowsKeyboardEventHandler; otherwise construction
            // throws.
            var window = new SessionWindow(
                (MenuCoordinator)_menuCoordinator,
                _mouseEventHandler,
                (IWindowsKeyboardEventHandler)_keyboardHandler,
                _topologyChangedHandler,
                _focusEvent,
                this);

            if (!windowPosition.Position.IsEmpty)
            {
                // The position is applied only once the window has loaded, and only when one was
                // given.
                window.Loaded += (object sender, RoutedEventArgs args) =>
                    window.SetPosition(windowPosition);
            }

            // The HwndSource exists only after SourceInitialized, so the hook cannot be added any
            // earlier.
            window.SourceInitialized += (object sender, EventArgs args) =>
            {
                if (PresentationSource.FromVisual(window) is HwndSource source)
                {
                    source.AddHook(SessionWindowHook);
                }
            };
            // The hook is removed when the window starts closing, so the drag logic stops seeing
            // its messages.
            window.Closing += (object sender, System.ComponentModel.CancelEventArgs args) =>
            {
                if (PresentationSource.FromVisual(window) is HwndSource source)
                {
                    source.RemoveHook(SessionWindowHook);
                }
            };

            _sessionWindows.Add(window);
            window.Show();
        }

        /// <summary>
        /// Uses window messages to switch the drag setting: a size or move system command starts
        /// the switch, and the first sizing or moving message restores the setting. It always
        /// returns zero without setting handled, so WPF still processes every message.
        /// </summary>
        private IntPtr SessionWindowHook(IntPtr handle, int msg, IntPtr wParameter, IntPtr lParameter, ref bool handled)
        {
            switch ((NativeMethods.WindowsMessages)msg)
            {
                case NativeMethods.WindowsMessages.WM_SYSCOMMAND:
                    int wmcmd = wParameter.ToInt32();

                    // A size command in the sizing range, a plain move or a drag-move all count as
                    // the start of a drag.
                    if ((wmcmd >= NativeMethods.SC_SIZE_MIN && wmcmd <= NativeMethods.SC_SIZE_MAX) ||
                        wmcmd == NativeMethods.SC_MOVE ||
                        wmcmd == NativeMethods.SC_DRAGMOVE)
                    {
                        StartDragWithFrame();
                    }
                    break;

                case NativeMethods.WindowsMessages.WM_SIZING:
                case NativeMethods.WindowsMessages.WM_MOVING:
                    // EndDragWithFrame is static and returns at once unless a suspension is
                    // pending, so these frequent messages cost little.
                    EndDragWithFrame();
                    break;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Only while a screen-share window of any version is present, and only once per drag:
        /// reads the full-window-drag setting, saves it, and turns it off when it was on.
        /// EndDragWithFrame or the ProcessExit handler later restores it.
        /// </summary>
        private void StartDragWithFrame()
        {
            // Bail out early if the Teams feature has been disabled.
            if (!TeamsScreenSharingIsActive(true))
            {
                return;
            }

            // Already suspended, no need to repeat ourselves.
            if (_isDragFullWindowSuspended)
            {
                return;
            }

            // A zero return from SystemParametersInfo means failure; the error is logged and
            // nothing changes.
            if (NativeMethods.GetSystemParametersInfo(
                NativeMethods.SPI_GETDRAGFULLWINDOWS,
                0,
                out _userPreferenceDragFullWindow,
                0) == 0)
            {
                Log.Error(
                    $"StartDragWithRect: GetDragFullWindows failed with error 0x{Marshal.GetLastWin32Error():X}");
                return;
            }
            Log.Info($"StartDragWithRect: GetDragFullWindows returned {_userPreferenceDragFullWindow}");

            // No user preference to suspend.
            if (_userPreferenceDragFullWindow == 0)
            {
                // The user already has full-window drag off, so there is nothing to suspend or
                // restore later.
                return;
            }

            // The flag is set before the change is attempted. If the change fails, the flag stays
            // set and EndDragWithFrame still writes the setting back on.
            _isDragFullWindowSuspended = true;
            if (NativeMethods.SetSystemParametersInfo(
                NativeMethods.SPI_SETDRAGFULLWINDOWS,
                0,
                0,
                0) == 0)
            {
                Log.Error(
                    $"StartDragWithRect: SetDragFullWindows(0) failed with error 0x{Marshal.GetLastWin32Error():X}");
                return;
            }
            Log.Info("StartDragWithRect: SetDragFullWindows switched to rect mode.");
        }

        /// <summary>
        /// Restores full-window drag only if a saved non-zero preference exists and a suspension is
        /// pending.
        /// </summary>
        private static void EndDragWithFrame()
        {
            // Bail out early if the Teams feature has been disabled or we don't
            // need to change behaviour for this move.
            if ((_userPreferenceDragFullWindow == 0) || !_isDragFullWindowSuspended)
            {
                return;
            }

            if (NativeMethods.SetSystemParametersInfo(
                NativeMethods.SPI_SETDRAGFULLWINDOWS,
                1,
                0,
                0) == 0)
            {
                Log.Error(
                    $"EndDragWithRect: SetDragFullWindows(1) failed with error 0x{Marshal.GetLastWin32Error():X}");
            }
            else
            {
                Log.Info("EndDragWithRect: SetDragFullWindows switched to full-drag mode.");
            }
            // Cleared whether or not the restore call succeeded, so each suspension gets exactly
            // one restore attempt.
            _isDragFullWindowSuspended = false;

        }

        protected override void updateSessionWindow()
        {
            foreach (var window in _sessionWindows)
            {
                // Pushes the current input adapters and handlers into every existing session
                // window, for cases where they were replaced after the windows were created.
                window.UpdateWindow(_mouseEventHandler, _keyboardHandler, _topologyChangedHandler, _focusEvent);
            }
        }

        public void SendCtrlAltDelete()
        {
            // ctrlAltDelHandler runs first, even when there is no keyboard handler and no key
            // events are sent.
            ctrlAltDelHandler?.Invoke();

            if (_keyboardHandler == null)
            {
                Log.Warning("Unable to send Ctrl Alt Delete - No keyboard handler to use");
                return;
            }

            // Presses left Alt, left Ctrl and Delete in that order, then releases them in reverse
            // order.
            _keyboardHandler.SendVirtualKey(Keys.LMenu, true);
            _keyboardHandler.SendVirtualKey(Keys.LControlKey, true);
            _keyboardHandler.SendVirtualKey(Keys.Delete, true);
            _keyboardHandler.SendVirtualKey(Keys.Delete, false);
            _keyboardHandler.SendVirtualKey(Keys.LControlKey, false);
            _keyboardHandler.SendVirtualKey(Keys.LMenu, false);
        }

        internal Window FullScreenWindow
        {
            get { return _fullScreenWindow; }
        }

        /// <summary>
        /// True only while a wrapper exists and is visible; after CleanupFullScreenWindow(false)
        /// the wrapper still exists but is hidden, so this reads false.
        /// </summary>
        private bool _isReparented
        {
            get { return _fullScreenWindow != null && _fullScreenWindow.IsVisible; }
        }

        /// <summary>
        /// Called with true, it builds a borderless wrapper over the union of the session windows
        /// and makes each one its child in place. Called with false, it returns the windows to the
        /// desktop and hides the wrapper. A call that matches the current state does nothing.
        /// </summary>
        public void HandleReparenting(bool toMultipleScreens)
        {
            if (_isReparented == toMultipleScreens)
            {
                // No state change required
                return;
            }

            if (_sessionWindows == null)
            {
                // Spurious call?
                Log.Warning("HandleReparenting called without session windows");
                return;
            }

            if (!toMultipleScreens)
            {
                CleanupFullScreenWindow(false);
                return;
            }

            Log.Info("Creating top-level window wrapper");

            // A previous wrapper, typically one that was hidden earlier, is closed before a new
            // one is built.
            _fullScreenWindow?.Close();

            // Work out the bounding rectangle of all session windows in physical
            // coordinates.
            const int MaxInt = int.MaxValue;
            const int MinInt = int.MinValue;

            // The sentinels are replaced by the first rectangle read; windows whose rectangle
            // cannot be read are left out of the bounds.
            int x = MaxInt;
            int y = MaxInt;
            int right = MinInt;
            int bottom = MinInt;

            foreach (SessionWindow sessionWindow in _sessionWindows)
            {
                IntPtr handle = new WindowInteropHelper(sessionWindow).Handle;
                if (!NativeMethods.GetWindowRect(handle, out NativeMethods.RECT r))
                {
                    Log.Warning("Cannot get rectangle of session window, error=" +
                        $"{Marshal.GetLastWin32Error()}");
                    continue;
                }

                x = Math.Min(x, r.Left);
                y = Math.Min(y, r.Top);
                right = Math.Max(right, r.Right);
                bottom = Math.Max(bottom, r.Bottom);
            }

            // Work out the shape of the window we will reparent the session
            // windows on.
            IntPtr RgnUnion = NativeMethods.CreateRectRgn(0, 0, 0, 0);
            // Builds the wrapper's region as the union of the session window rectangles, so the
            // area between non-aligned monitors is not part of the wrapper. Any read or combine
            // failure drops the region, and the wrapper stays rectangular.
            bool regionUnionSuccess = _sessionWindows.Count > 0;

            if (regionUnionSuccess)
            {
                const int RGN_OR = 2;

                foreach (SessionWindow sessionWindow in _sessionWindows)
                {
                    IntPtr handle = new WindowInteropHelper(sessionWindow).Handle;
                    if (!NativeMethods.GetWindowRect(handle, out NativeMethods.RECT r))
                    {
                        Log.Warning("Cannot get rectangle of session window, error=" +
                            $"{Marshal.GetLastWin32Error()}");
                        regionUnionSuccess = false;
                        break;
                    }

                    // The region is relative to the wrapper's top-left corner. Example: windows at
                    // (0,0,1920,1080) and (1920,-200,3200,824) give a wrapper origin of (0,-200)
                    // and region rectangles (0,200,1920,1280) and (1920,0,3200,1024).
                    r.Left -= x;
                    r.Top -= y;
                    r.Right -= x;
                    r.Bottom -= y;

                    IntPtr rgn = NativeMethods.CreateRectRgn(r.Left, r.Top, r.Right, r.Bottom);

                    if (NativeMethods.CombineRgn(RgnUnion, RgnUnion, rgn, RGN_OR) == 0)
                    {
                        Log.Warning("Cannot combine window regions");
                        regionUnionSuccess = false;
                        break;
                    }
                }
            }

            try
            {
                // WPF reads Left, Top, Width and Height in device-independent units while x, y,
                // right and bottom are physical pixels. MoveWindow below therefore resets the
                // exact pixel bounds after the window exists.
                _fullScreenWindow = new Window
                {
                    Title = _sessionWindows[0].Title,
                    Left = x,
                    Top = y,
                    Width = right - x,
                    Height = bottom - y,
                    WindowStyle = WindowStyle.None,
                    ResizeMode = ResizeMode.NoResize,
                    WindowState = WindowState.Normal
                };
            }
            catch (Exception ex)
            {
                Log.Warning("Cannot create full-screen wrapper, ex=" + ex.Message);
                _fullScreenWindow = null;
                return;
            }
            
            try
            {
                // Show can throw InvalidOperationException; the half-built wrapper is then closed
                // and forgotten, and the session windows stay top-level.
                _fullScreenWindow.Show();
            }
            catch (InvalidOperationException ex)
            {
                Log.Warning("Cannot show full-screen wrapper, ex=" + ex.Message);
                _fullScreenWindow.Close();
                _fullScreenWindow = null;
                return;                
            }

            IntPtr wrapperHandle = new WindowInteropHelper(_fullScreenWindow).Handle;
            Log.Debug($"Full screen wrapper x={x} y={y} w={right - x} h={bottom - y}");

            // The region is applied only if every window rectangle was combined; otherwise the
            // wrapper keeps its full rectangle.
            if (regionUnionSuccess && (NativeMethods.SetWindowRgn(wrapperHandle, RgnUnion, true) == 0))
            {
                Log.Warning("Cannot set window region on the wrapper");
            }

            // Forces the wrapper onto the physical-pixel bounding box computed above.
            if (!NativeMethods.MoveWindow(wrapperHandle, x, y, right - x, bottom - y, false))
            {
                Log.Warning($"Cannot move or resize full screen wrapper");
            }

            foreach (SessionWindow sessionWindow in _sessionWindows)
            {
                IntPtr handle = sessionWindow.GetHwnd();

                if (!NativeMethods.GetWindowRect(handle, out NativeMethods.RECT r))
                {
                    Log.Warning("Cannot get rectangle of session window, skip reparenting, error=" +
                        $"{Marshal.GetLastWin32Error()}");
                    continue;
                }

                // The screen rectangle is captured before SetParent so the window can be placed at
                // the same spot inside the wrapper.
                NativeMethods.POINT topLeft = new NativeMethods.POINT { X = r.Left, Y = r.Top };
                NativeMethods.POINT bottomRight = new NativeMethods.POINT { X = r.Right, Y = r.Bottom };

                // A window that cannot be reparented stays top-level; the others are still
                // processed.
                if (NativeMethods.SetParent(handle, wrapperHandle) == IntPtr.Zero)
                {
                    Log.Warning($"Could not reparent session window to full screen wrapper, error=" +
                        $"{Marshal.GetLastWin32Error()}");
                    continue;
                }

                // Move the window to the same position within the new parent
                if (!(NativeMethods.ScreenToClient(wrapperHandle, ref topLeft) &
                    NativeMethods.ScreenToClient(wrapperHandle, ref bottomRight) &
                    NativeMethods.MoveWindow(
                        handle,
                        topLeft.X,
                        topLeft.Y,
                        bottomRight.X - topLeft.X,
                        bottomRight.Y - topLeft.Y,
                        false)))
                {
                    // Reached when either coordinate conversion or the move fails. The single & in
                    // the condition makes all three calls run even after one of them fails.
                    Log.Warning("Cannot move session window to its original " +
                        "pre-reparenting position");
                }

                // Mark the reparented session window as a child window.
                uint windowStyle = NativeMethods.GetWindowLong(handle, NativeMethods.GWL_STYLE);
                // Adding WS_CHILD turns the reparented window into a true child of the wrapper;
                // CleanupFullScreenWindow removes this bit again.
                windowStyle |= NativeMethods.WS_CHILD;
                uint prevWindowStyle = NativeMethods.SetWindowLong(handle, NativeMethods.GWL_STYLE, windowStyle);
                Log.Debug($"Previous style of session window 0x{handle:X} was 0x" +
                    $"{prevWindowStyle:X}, new is 0x{windowStyle:X}");
            }

            // Activates the wrapper last, after every session window has been moved into it.
            _fullScreenWindow.Activate();
        }

        /// <summary>
        /// Moves every session window back to the desktop, clearing WS_CHILD first. With close true
        /// the wrapper is closed and dropped (used on disconnect); with false it is only hidden,
        /// which makes _isReparented false.
        /// </summary>
        private void CleanupFullScreenWindow(bool close)
        {
            if (_fullScreenWindow == null)
            {
                // No action required
                return;
            }

            Log.Info("Removing top-level window wrapper");

            if (_sessionWindows == null)
            {
                // Spurious call?
                Log.Warning("CleanupFullScreenWindow invoked without session windows, skipping reparenting to desktop");
            }
            else
            {
                foreach (SessionWindow sessionWindow in _sessionWindows)
                {
                    IntPtr handle = sessionWindow.GetHwnd();

                    // DCV and Leostream apparently require the child window style
                    // to be unset once the window has been reparented to the virtual
                    // desktop (Start invoked with a null parent).
                    uint windowStyle = NativeMethods.GetWindowLong(handle, NativeMethods.GWL_STYLE);
                    // The style is cleared before SetParent with a zero parent puts the window
                    // back at the top level.
                    windowStyle &= ~NativeMethods.WS_CHILD;
                    uint prevWindowStyle = NativeMethods.SetWindowLong(handle, NativeMethods.GWL_STYLE, windowStyle);
                    Log.Debug($"Previous style of session window 0x{handle:X} was 0x" +
                        $"{prevWindowStyle:X}, new is 0x{windowStyle:X}");

                    // A failed reparent is only logged; the loop continues with the remaining
                    // windows.
                    if (NativeMethods.SetParent(handle, IntPtr.Zero) == IntPtr.Zero)
                    {
                        Log.Warning($"Could not reparent session window to desktop, error=" +
                            $"{Marshal.GetLastWin32Error()}");
                    }
                }
            }

            if (close)
            {
                _fullScreenWindow.Close();
                _fullScreenWindow = null;
            }
            else
            {
                _fullScreenWindow.Hide();
            }
        }

        public override void EnterFullScreenSingleMonitorMode()
        {
            // Not currently implemented on Windows
            throw new NotImplementedException("EnterFullScreenSingleMonitorMode");
        }

        public void HandleWindowActivated()
        {
            foreach (SessionWindow sessionWindow in _sessionWindows)
            {
                // Asks every session window to redraw whenever the client window is activated.
                sessionWindow.Redraw();
            }
        }

        private void OnAddInWindowCreated(object sender, AddInWindowCreatedEventArgs e)
        {
            if (e?.Window is Window addInWindow)
            {
                // The owner is cleared first, so it stays null when there are no session windows.
                addInWindow.Owner = null;
                foreach (SessionWindow sessionWindow in _sessionWindows)
                {
                    // Only the first session window becomes the owner; the break ends the loop
                    // after one pass.
                    addInWindow.Owner = sessionWindow;
                    break;
                }
            }
        }
        /// <summary>
        /// Moves keyboard focus out of the remote session and onto the first item of the active
        /// window's menu. In any full-screen mode the overlay menu is shown first and used;
        /// otherwise the docked menu is used.
        /// </summary>
        public void FocusEscapeSession()
        {
            Log.Info("Sending focus out of session to client menu");
            foreach (SessionWindow sessionWindow in _sessionWindows)
            {
                if (sessionWindow.IsActive)
                {
                    Menu sessionMenu;

                    if (_settingsInteractor.IsWindowFullScreen || _settingsInteractor.IsWindowFullScreenSingleMonitor || _settingsInteractor.IsWindowFullScreenOnSelectedMonitors)
                    {
                        // The overlay menu has to be visible before its first item can take focus.
                        sessionWindow.overlayWindow.ToggleScreenMenu(true);

                        sessionMenu = (Menu)sessionWindow.overlayWindow.MainGrid.FindName("FullScreenMenu");
                    }
                    else
                    {
                        sessionMenu = (Menu)sessionWindow.MainDock.FindName("SessionMenuPanel");
                    }

                    if ((sessionMenu != null) && sessionMenu.HasItems)
                    {
                        // The first entry is cast to MenuItem, so the menu's items are expected to
                        // be MenuItem objects.
                        MenuItem firstMenuItem = (MenuItem)sessionMenu.Items.GetItemAt(0);
                        firstMenuItem.Focus();
                    }
                }
            }
        }

        public void MinimizedClient()
        {
            Log.Info("Enter single window mode and minimized");
            // Switches to single-window mode before minimizing. If the Teams screen-share check
            // vetoes the mode change, the windows are still minimized in their current layout.
            EnterSingleWindowMode();
            foreach (SessionWindow sessionWindow in _sessionWindows)
            {
                sessionWindow.WindowState = WindowState.Minimized;
            }
        }

        /// <summary>
        /// Reports whether the active session window's menu is visible and holds focus. It uses the
        /// same menu lookup as FocusEscapeSession but does not show the overlay menu.
        /// </summary>
        public bool IsMenuActive()
        {
            foreach (SessionWindow sessionWindow in _sessionWindows)
            {
                if (sessionWindow.IsActive)
                {
                    Menu sessionMenu;

                    if (_settingsInteractor.IsWindowFullScreen || _settingsInteractor.IsWindowFullScreenSingleMonitor || _settingsInteractor.IsWindowFullScreenOnSelectedMonitors)
                    {
                        sessionMenu = (Menu)sessionWindow.overlayWindow.MainGrid.FindName("FullScreenMenu");
                    }
                    else
                    {
                        sessionMenu = (Menu)sessionWindow.MainDock.FindName("SessionMenuPanel");
                    }

                    // A hidden menu never counts as active, even if it still holds focus.
                    if ((sessionMenu != null) && sessionMenu.IsVisible)
                    {
                        if (sessionMenu.IsFocused ||
                            sessionMenu.IsKeyboardFocused ||
                            sessionMenu.IsKeyboardFocusWithin)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;

        }

        public string GetCurrentProtocolName()
        {
            return _protocolManager.Name;
        }

        void IToggleFullScreenMenuAction.ToggleFullScreenMode()
        {
            // The explicit interface implementations forward menu actions to the base class's mode
            // toggles.
            base.ToggleFullScreenMode();
        }

        void IToggleFullScreenOnSelectedMonitorsMenuAction.ToggleFullScreenOnSelectedMonitorsMode()
        {
            base.ToggleFullScreenOnSelectedMonitorsMode();
        }

        public ICommand PrepareFullScreenOnSelectedMonitorsCommand
        {
            get
            {
                // Each read returns a new RelayCommand that runs
                // PrepareFullScreenOnSelectedMonitors when executed.
                return new RelayCommand(PrepareFullScreenOnSelectedMonitors);
            }
        }

        /// <summary>
        /// Win32 imports and constants for window styles, system commands, regions, parenting and
        /// the full-window-drag system parameter.
        /// </summary>
        private static class NativeMethods
        {
            internal const int GWL_STYLE = -16;
            internal const int GWLP_HWNDPARENT = -8;
            /// <summary>
            /// System command values from SC_SIZE_MIN to SC_SIZE_MAX are treated as sizing commands
            /// by SessionWindowHook.
            /// </summary>
            internal const int SC_SIZE_MIN = 0xF000;
            internal const int SC_SIZE_MAX = 0xF008;
            internal const int SC_MOVE = 0xF010;
            internal const int SC_DRAGMOVE = 0xF012;
            internal const int SPI_GETDRAGFULLWINDOWS = 38;
            internal const int SPI_SETDRAGFULLWINDOWS = 37;
            internal const uint WS_CHILD = 0x40000000;

            [DllImport("Gdi32.dll", EntryPoint = "CombineRgn")]
            internal static extern int CombineRgn(IntPtr hrgnDst, IntPtr hrgnSrc1, IntPtr hrgnSrc2, int iMode);

            [DllImport("Gdi32.dll", EntryPoint = "CreateRectRgn")]
            internal static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

            /// <summary>
            /// The A entry points read and write the 32-bit style value at GWL_STYLE as an unsigned
            /// integer.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "GetWindowLongA", SetLastError = true)]
            internal static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

            [DllImport("user32.dll", EntryPoint = "GetWindowRect", SetLastError = true)]
            internal static extern bool GetWindowRect(IntPtr handle, out RECT rectangle);

            [DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
            internal static extern bool MoveWindow(IntPtr handle, int newX, int newY, int newWidth, int newHeight, bool repaint);

            [DllImport("user32.dll", EntryPoint = "ScreenToClient")]
            internal static extern bool ScreenToClient(IntPtr handle, ref POINT point);

            [DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
            internal static extern IntPtr SetParent(IntPtr handleChild, IntPtr handleNewParent);

            [DllImport("user32.dll", EntryPoint = "SetWindowLongA", SetLastError = true)]
            internal static extern uint SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);

            [DllImport("user32.dll", EntryPoint = "SetWindowRgn", SetLastError = true)]
            internal static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

            [DllImport("user32.dll", EntryPoint = "EnumChildWindows", SetLastError = true)]
            internal static extern bool EnumChildWindows(IntPtr hWnd, EnumWindowProc callback, IntPtr lParam);

            [DllImport("user32.dll", EntryPoint = "GetClassName", SetLastError = true)]
            internal static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

            /// <summary>
            /// SystemParametersInfo is imported twice: the Get form returns the value through an
            /// out int, and the Set form passes it by value.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern int GetSystemParametersInfo(int uAction, int uParameter, out int vParameter, int userProfile);

            [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern int SetSystemParametersInfo(int uAction, int uParameter, int vParameter, int userProfile);

            internal delegate bool EnumWindowProc(IntPtr hWnd, IntPtr lParam);

            internal struct POINT
            {
                public int X;
                public int Y;
            }

            internal struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            /// <summary>
            /// Only the messages SessionWindowHook switches on are listed here.
            /// </summary>
            internal enum WindowsMessages : int
            {
                WM_SYSCOMMAND = 0x0112,
                WM_SIZING = 0x0214,
                WM_MOVING = 0x0216,
            }
        }
    }
}
