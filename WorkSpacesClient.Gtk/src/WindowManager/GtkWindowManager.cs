/*
 * Adapts the shared window manager to GTK: it runs work on the GTK main loop, turns GDK monitors
 * into LocalScreen entries, creates GtkStreamingWindow instances for a session and serves four
 * in-session menu actions. SetupInSession stores the mouse and keyboard handlers that each new
 * streaming window is built with, and CleanupSessionAdapters drops them again. Windows and
 * Ctrl+Alt+Delete therefore have handlers only between those two calls.
 * AdjustScreenLocationsBasedOnPlatform shifts topologies so the primary screen sits at the origin.
 */
using Gtk;
using WorkSpacesClient.Gtk.InSession;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;
using WorkSpacesClient.Common.WindowManager;
using WorkSpacesClient.Common.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using Gdk;
using Rectangle = System.Drawing.Rectangle;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.WindowManager;

public class GtkWindowManager : WindowManagerBase<GtkStreamingWindow>, IGtkWindowManager, IDisconnectWorkspaceMenuAction, ISendCtrlAltDeleteMenuAction, IToggleFullScreenMenuAction, IToggleFullScreenOnSelectedMonitorsMenuAction
{
    /// <summary>
    /// The menu output and focus event are passed on to every streaming window this class creates.
    /// </summary>
    private readonly IGtkMenuPresenterOutput _menuCoordinator;
    private readonly GtkDialogService _gtkDialogService;

    /// <summary>
    /// Input handlers for the current session. They are null outside a session, and each streaming
    /// window takes them when it is created.
    /// </summary>
    private GtkMouseEventHandler _mouseEventHandler;
    private InSession.Keyboard.GtkKeyboardSyncHandler _keyboardSyncHandler;

    private  FocusEvent _focusEvent;

    public GtkWindowManager(
        ISettingsInteractor settingsInteractor,
        IGtkMenuPresenterOutput menuCoordinator,
        IStateManager stateManager,
        IInSessionRouter inSessionRouter,
        ProtocolManager protocolManager,
        MenuInteractor menuInteractor,
        GtkDialogService dialogService,
        DisconnectEvent disconnectEvent,
        FocusEvent focusEvent,
        ISessionManager sessionManager,
        InSessionInteractor inSessionInteractor,
        ConnectAttemptTracker connectAttempt,
        IResourceManager resourceManager
        )
        : base(stateManager, inSessionRouter, disconnectEvent, protocolManager, dialogService, settingsInteractor, menuInteractor, sessionManager, inSessionInteractor, connectAttempt, resourceManager)
    {
        _menuCoordinator = menuCoordinator;
        _gtkDialogService = dialogService;
        _focusEvent = focusEvent;
    }
    public override void ExecuteOnMainThread(Action action)
    {
        // Queues the action on the GTK main loop and returns at once. An exception from the action
        // is logged, not rethrown into the loop.
        global::Gtk.Application.Invoke((o, args) =>
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}{Environment.NewLine}{ex.StackTrace}");
            }
        });
    }

    protected override void CleanupSessionAdapters()
    {
        base.CleanupSessionAdapters();
        // Cleared after the base cleanup so later windows and Ctrl+Alt+Delete do not use the ended
        // session's handlers.
        _mouseEventHandler = null;
        _keyboardSyncHandler = null;
    }

    public void SetupInSession(TopologyChangedHandler topologyChangedHandler, GtkMouseEventHandler mouseEventHandler, InSession.Keyboard.GtkKeyboardSyncHandler keyboardSyncHandler)
    {
        // Handlers are stored before the base setup runs, so any session window created from here
        // on receives them.
        _mouseEventHandler = mouseEventHandler;
        _keyboardSyncHandler = keyboardSyncHandler;
        base.SetupInSession(topologyChangedHandler);
    }
    
    public override List<LocalScreen> GetScreens()
    {
        List<LocalScreen> screens = new List<LocalScreen>();
        var display = Gdk.Display.Default;
        var num = display.NMonitors;
        for (var i = 0; i < num; i++)
        {
            var monitor = display.GetMonitor(i);
            // Rotation is inferred from shape only: a 1080×1920 monitor is Degree90, and a
            // 1920×1080 or square one is Degree0. The index is the GDK monitor number, taken
            // before any reordering.
            LocalScreen screen = new LocalScreen(
                new Rectangle(monitor.Geometry.X, monitor.Geometry.Y, monitor.Geometry.Width, monitor.Geometry.Height), i, monitor.IsPrimary,
                monitor.Geometry.Width >= monitor.Geometry.Height ? ScreenRotation.Degree0 : ScreenRotation.Degree90);
            if (monitor.IsPrimary)
            {
                // The primary monitor goes to the front of the list.
                screens.Insert(0, screen);
            }
            else
            {
                screens.Add(screen);
            }
        }
        // When GDK reports no primary, the first monitor is promoted by replacing it with a copy
        // marked primary.
        if (screens.Count > 0 && !screens[0].IsPrimary)
        {
            screens[0] = new LocalScreen(screens[0], isPrimary: true);
        }
        // Mirrors are removed after the promotion, so the primary entry is the one kept for its
        // location.
        screens = RemoveMirroredScreens(screens);
        return screens;
    }
    
    private List<LocalScreen> RemoveMirroredScreens(List<LocalScreen> screens)
    {
        if (screens == null || screens.Count <= 1)
        {
            return screens;
        }
        List<LocalScreen> updated = new List<LocalScreen>();
        for (int i = 0; i < screens.Count; i++)
        {
            bool mirrored = false;
            for (int j = 0; j < updated.Count; j++)
            {
                // Keeps one entry per location. A later duplicate replaces the kept entry unless
                // that entry is primary. For example, [P@(0,0), A@(0,0), B@(1920,0)] becomes [P,
                // B], and [A@(0,0), C@(0,0)] with neither primary becomes [C].
                if (updated[j].IsSameScreenLocation(screens[i]))
                {
                    if (!updated[j].IsPrimary)
                    {
                        updated[j] = screens[i];
                    }

                    mirrored = true;
                    break;
                }
            }
            if (!mirrored)
            {
                updated.Add(screens[i]);
            }
        }
        return updated;
    }

    protected override void CreateSessionWindow(Common.Entity.WindowPosition windowPosition)
    {
        // Ignored silently without a settings adapter, or once MaxNumberOfScreens windows exist:
        // with a limit of 2 and two windows open, a third request creates nothing.
        if (_protocolManager.SettingsAdapter == null)
            return;
        
        if (_sessionWindows.Count >= _protocolManager.SettingsAdapter.MaxNumberOfScreens)
            return;
        
        // The window takes the handlers held at this moment, which are null if SetupInSession has
        // not run.
        GtkStreamingWindow sessionWindow = new GtkStreamingWindow(_topologyChangedHandler, _mouseEventHandler, _keyboardSyncHandler, _menuCoordinator, _focusEvent, this);
        _sessionWindows.Add(sessionWindow);

        sessionWindow.SetPosition(windowPosition);
        sessionWindow.Show();
    }

    /// <summary>
    /// Linux has no monitor picker, so there is no form to show and no popup to clean up.
    /// </summary>
    public override void showForm()
    {
        Log.Info("No monitor selection form on Linux");
    }

    public override void cleanUpPopups()
    {
    }

    /// <summary>
    /// Without a stored monitor selection the session falls back to single-window mode.
    /// </summary>
    public override void recoverFullScreenOnSelectedMonitorsMode()
    {
        EnterSingleWindowMode();
    }

    protected override void updateSessionWindow()
    {
    }

    public override void EnterFullScreenSingleMonitorMode()
    {
        throw new NotImplementedException("EnterFullScreenSingleMonitorMode");
    }

    public void SendCtrlAltDelete()
    {
        // Before SetupInSession or after cleanup there is no keyboard handler, so the request is
        // logged and dropped.
        if (_keyboardSyncHandler == null)
        {
            Log.Warning("Unable to send Ctrl Alt Delete - No keyboard handler to use");
            return;
        }
        _keyboardSyncHandler.SendCtrlAltDelete();
    }

    public void UpdateCursor(Cursor cursor)
    {
        foreach (var win in _sessionWindows)
        {
            // Applies the same cursor to every open session window.
            win.SetMouseCursor(cursor);
        }
    }

    protected override List<Topology> AdjustScreenLocationsBasedOnPlatform(List<Topology> topologies)
    {
        // First throws if no topology is primary. Every area is shifted by the primary's offset:
        // with the primary at (1920,0) and another screen at (0,0), they become (0,0) and
        // (-1920,0). The topology objects are changed in place and the same list is returned.
        Rectangle primaryScreenArea = topologies.First(c => c.IsPrimary).ScreenArea;
        if (primaryScreenArea.Left != 0 || primaryScreenArea.Top != 0)
        {
            foreach (var topology in topologies)
            {
                var screenArea = topology.ScreenArea;
                topology.ScreenArea = new Rectangle(screenArea.X - primaryScreenArea.X, screenArea.Y - primaryScreenArea.Y, screenArea.Width, screenArea.Height);
            }
        }

        return topologies;
    }
    
    void IToggleFullScreenMenuAction.ToggleFullScreenMode()
    {
        // The explicit interface member forwards to the inherited ToggleFullScreenMode.
        ToggleFullScreenMode();
    }
}
