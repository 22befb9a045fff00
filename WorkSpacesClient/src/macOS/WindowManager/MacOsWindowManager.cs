/*
 * Places a session's streaming windows on the Mac's screens and holds the cursor state and
 * per-session input handlers the windows use, while window logic shared across platforms sits in
 * the base class; the overrides here give that base class the screen list, window creation and
 * window display. A session starts through SetupInsession or SetupInsessionForAutoReconnect, which
 * store the keyboard, mouse and keyboard-sync handlers before handing the topology handler to the
 * base setup. CleanupSessionAdapters clears those handlers before the base cleanup runs. A
 * state-manager subscription made in the constructor answers AppKit's pending quit once
 * ExitPending turns on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AppKit;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.WindowManager;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.InSession.Keyboard;
using WorkSpacesClient.macOS.InSession.Mouse;

namespace WorkSpacesClient.macOS.WindowManager
{
    /// <summary>
    /// The streaming windows of a session on the Mac's screens, their cursor and input handlers;
    /// the window logic shared by all platforms is in WindowManagerBase.
    /// </summary>
    public class MacOsWindowManager : WindowManagerBase<MacStreamingWindow>, IMacOsWindowManager, IDisconnectWorkspaceMenuAction, IToggleFullScreenMenuAction
    {
        public MacOsWindowManager(IStateManager stateManager, IInSessionRouter inSessionRouter, DisconnectEvent disconnectEvent,
            ProtocolManager protocolManager, IDialogService dialogService, ISettingsInteractor settingsInteractor,
            MenuInteractor menuInteractor, ISessionManager sessionManager, InSessionInteractor inSessionInteractor,
            ConnectAttemptTracker connectAttempt, IResourceManager resourceManager)
            : base(stateManager, inSessionRouter, disconnectEvent, protocolManager, dialogService, settingsInteractor,
                menuInteractor, sessionManager, inSessionInteractor, connectAttempt, resourceManager)
        {
            // Every state change reaches OnExitPending, which picks out the ExitPending case
            // itself.
            stateManager.StateChanged += OnExitPending;
        }

        /// <summary>
        /// Quit during or after a session answers Later; once the protocol library has exited
        /// (ExitPending), the app is told it may quit.
        /// </summary>
        private void OnExitPending(object sender, StateManagerArgs args)
        {
            // Both checks are needed: UpdatingState names the state that changed, and
            // CurrentStates tells whether it is now on, so ExitPending being cleared sends no
            // reply.
            if (args.UpdatingState == WorkspaceAppState.ExitPending && args.CurrentStates[WorkspaceAppState.ExitPending])
            {
                // AppKit expects this reply on the main thread; BeginInvokeOnMainThread queues it
                // without blocking the thread that raised the state change.
                NSApplication.SharedApplication.BeginInvokeOnMainThread(() => NSApplication.SharedApplication.ReplyToApplicationShouldTerminate(true));
            }
        }

        public bool InSessionKeyboardHandlingEnabled { get; set; }
        /// <summary>
        /// The three handlers are set only by SetHandlers and cleared by CleanupSessionAdapters, so
        /// they are null before setup and after cleanup.
        /// </summary>
        public KeyboardHandler KeyboardHandler { get; private set; }
        public MouseEventHandler MouseEventHandler { get; private set; }
        public MacOSKeyboardSyncHandler KeyboardSyncHandler { get; private set; }

        /// <summary>The session cursor: BGRA pixels, size and hot spot; null for the arrow.</summary>
        public (byte[] Pixels, int Width, int Height, int HotX, int HotY)? Cursor { get; private set; }
        /// <summary>
        /// HideCursor keeps the stored Cursor image; SetCursor and SetDefaultCursor both show the
        /// cursor again.
        /// </summary>
        public bool CursorHidden { get; private set; }

        public IReadOnlyList<MacStreamingWindow> SessionWindows => _sessionWindows;

        /// <summary>
        /// InvokeOnMainThread blocks the caller until the action has run.
        /// </summary>
        public override void ExecuteOnMainThread(Action action) => NSApplication.SharedApplication.InvokeOnMainThread(action);

        public void SetupInsession(KeyboardHandler keyboardHandler, MouseEventHandler mouseEventHandler, TopologyChangedHandler topologyChangedHandler, MacOSKeyboardSyncHandler keyboardSyncHandler)
        {
            // The handlers are stored first so they are already set when the base setup runs.
            SetHandlers(keyboardHandler, mouseEventHandler, keyboardSyncHandler);
            SetupInSession(topologyChangedHandler);
        }

        public void SetupInsessionForAutoReconnect(KeyboardHandler keyboardHandler, MouseEventHandler mouseEventHandler, TopologyChangedHandler topologyChangedHandler, MacOSKeyboardSyncHandler keyboardSyncHandler)
        {
            // Same order as SetupInsession, ending in the base class's auto-reconnect setup.
            SetHandlers(keyboardHandler, mouseEventHandler, keyboardSyncHandler);
            SetupInSessionForAutoReconnect(topologyChangedHandler);
        }

        private void SetHandlers(KeyboardHandler keyboardHandler, MouseEventHandler mouseEventHandler, MacOSKeyboardSyncHandler keyboardSyncHandler)
        {
            KeyboardHandler = keyboardHandler;
            MouseEventHandler = mouseEventHandler;
            KeyboardSyncHandler = keyboardSyncHandler;
        }

        public void SetCursor(byte[] bgraPixels, int width, int height, int hotX, int hotY)
        {
            // The tuple holds the array reference, so later writes to bgraPixels show through
            // Cursor; a 32 by 32 cursor is 32 * 32 * 4 = 4096 bytes.
            Cursor = (bgraPixels, width, height, hotX, hotY);
            CursorHidden = false;
        }

        public void HideCursor() => CursorHidden = true;

        public void SetDefaultCursor()
        {
            Cursor = null;
            CursorHidden = false;
        }

        /// <summary>The Mac's screens; the first one holds the menu bar and is the primary.</summary>
        public override List<LocalScreen> GetScreens() =>
            NSScreen.Screens.Select((screen, index) => new LocalScreen(
                new Rectangle((int)screen.Frame.X, (int)screen.Frame.Y, (int)screen.Frame.Width, (int)screen.Frame.Height),
                index, index == 0, ScreenRotation.Degree0)).ToList();

        public override void showForm()
        {
            // Each window is made key in turn, so the last one in the list ends as the key window.
            foreach (var window in _sessionWindows)
            {
                window.MakeKeyAndOrderFront(null);
            }
        }

        public override void recoverFullScreenOnSelectedMonitorsMode() => EnterFullScreenOnSelectedMonitorsMode(true);

        /// <summary>
        /// A window at the saved position; a position no screen shows (none saved yet) gives the
        /// primary screen's area.
        /// </summary>
        protected override void CreateSessionWindow(WindowPosition windowPosition)
        {
            var screens = GetScreens();
            // A null position, or one the base class's check rejects against every screen's
            // bounds, falls back to the first screen; a window saved on a display that is no
            // longer attached thus reopens on the primary.
            if (windowPosition == null || !IsPositionValid(screens.Select(s => s.Bounds).ToList(), windowPosition.Position, true))
            {
                // The maximized flag carries over from the rejected position, false when it was
                // null; with no screens, First throws.
                windowPosition = new WindowPosition(screens.First().Bounds, windowPosition?.IsMaximized ?? false);
            }
            // Only the first window created is marked primary.
            var window = new MacStreamingWindow(windowPosition) { IsPrimary = _sessionWindows.Count == 0 };
            _sessionWindows.Add(window);
            // SetPosition also orders the new window to the front and makes it key.
            window.SetPosition(windowPosition);
        }

        protected override void updateSessionWindow() => showForm();

        /// <summary>One session window, full screen on the primary screen.</summary>
        public override void EnterFullScreenSingleMonitorMode()
        {
            // Index 0 of GetScreens is the primary screen.
            var screen = GetScreens().First();
            // An existing first window is reused and only moved to full screen; a new one is
            // created only when there is none.
            if (_sessionWindows.Count == 0)
            {
                CreateSessionWindow(new WindowPosition(screen.Bounds, true));
            }
            _sessionWindows[0].EnterFullScreen(screen);
            // The handler is null until SetupInSession has stored it, so it is skipped before
            // setup.
            _topologyChangedHandler?.TopologyChanged();
        }

        public override void cleanUpPopups() => CloseAllDialogs();

        protected override void CleanupSessionAdapters()
        {
            // The handlers are cleared before the base cleanup, so the properties no longer point
            // at this session's handlers once that cleanup runs.
            KeyboardHandler = null;
            MouseEventHandler = null;
            KeyboardSyncHandler = null;
            base.CleanupSessionAdapters();
        }
    }
}
