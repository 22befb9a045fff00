/*
 * Android window manager that shows the streaming session in one InSessionFragment, placed in the
 * activity's fragment_session container. It reports the device display as a single primary screen.
 * SetupInsession stores the keyboard and topology handlers first, because CreateSessionWindow
 * copies them onto the new fragment. The activity is resolved from the Autofac lifetime scope on
 * every access rather than held. Cursor, bounds and refresh calls act on the most recently created
 * fragment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Android.Content;
using Android.Graphics;
using AndroidX.Core.View;
using WorkSpacesClient.Common.Protocol;
using Dialog = Android.App.Dialog;
using view = Android.Views.View;
using WorkSpacesClient.Droid.WindowManager;
using Android.Views;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using Autofac;
using WorkSpacesClient.Droid.InSession.Keyboard;
using WorkSpacesClient.Droid.InSession.UI;
using WorkSpacesClient.Common;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.InSession;
using IDroidWindowManagerInterface = WorkSpacesClient.Droid.InSession.IDroidWindowManagerInterface;
using ProtocolManager = WorkSpacesClient.Common.Protocol.ProtocolManager;
using WorkSpacesClient.Common.WindowManager;

namespace WorkSpacesClient.Droid.WindowManager
{
    public class DroidWindowManager : WindowManagerBase<InSessionFragment>, IDroidWindowManagerInterface.IDroidWindowManager, IDisconnectWorkspaceMenuAction
    {
        KeyboardHandler _keyboardHandler;

        KeyboardSyncHandler _keyboardSyncHandler;

        /// <summary>
        /// Current session fragment: null until CreateSessionWindow first runs, then replaced on
        /// each later call. Methods that dereference it need a session window first.
        /// </summary>
        InSessionFragment inSessionFragment;
        readonly ILifetimeScope _lifetimeScope;
        readonly DisconnectEvent _disconnectEvent;

        /// <summary>
        /// Resolved on each access, so every call gets whatever MainActivity the container provides
        /// at that moment.
        /// </summary>
        MainActivity activity
        {
            get { return _lifetimeScope.Resolve<MainActivity>(); }
        }

        public DroidWindowManager(IInSessionRouter inSessionRouter,
            ILifetimeScope lifetimeScope,
            IStateManager stateManager,
            ISettingsInteractor settingsInteractor,
            WorkSpacesClient.Common.Protocol.ProtocolManager protocolManager,
            DisconnectEvent disconnectEvent,
            DialogService dialogService,
            MenuInteractor menuInteractor,
            ISessionManager sessionManager,
            InSessionInteractor inSessionInteractor,
            ConnectAttemptTracker connectAttempt,
            IResourceManager resourceManager)
            : base(stateManager, inSessionRouter, disconnectEvent, protocolManager, dialogService, settingsInteractor, menuInteractor, sessionManager, inSessionInteractor, connectAttempt, resourceManager)
        {
            _lifetimeScope = lifetimeScope;
            _disconnectEvent = disconnectEvent;
        }

        /// <summary>
        /// Position comes from the view's X and Y, truncated from float, and the size from its
        /// pixel width and height.
        /// </summary>
        public Rectangle GetBoundingRectangle()
        {
            var view = inSessionFragment.inSessionView;
            return new System.Drawing.Rectangle((int)view.GetX(), (int)view.GetY(), (int)view.Width, (int)view.Height);
        }

        public void SetupInsession(KeyboardHandler keyboardHandler, TopologyChangedHandler topologyChangedAdapter, KeyboardSyncHandler keyboardSyncHandler)
        {
            _keyboardHandler = keyboardHandler;
            _topologyChangedHandler = topologyChangedAdapter;
            _keyboardSyncHandler = keyboardSyncHandler;
            // Each new session starts with the cached disconnect reason set to user-initiated.
            _cachedClientDisconnectReason = DisconnectReason.UserInitiated;
            // The fragment is created here, after the handlers above are set and before the
            // protocol adapter is initialized and the state moves to Streaming.
            EnterFullScreenSingleMonitorMode();
            _protocolManager.SetupAdapter.Initialize();
            _stateManager.UpdateState(WorkspaceAppState.Streaming, true);
        }

        /// <summary>
        /// The bitmap is stored and the pointer icon is set only when both the view and the cursor
        /// exist; the bitmap itself may be null.
        /// </summary>
        public void SetCursor(Android.Graphics.Bitmap bitmap, PointerIconCompat cursor)
        {
            if (inSessionFragment.inSessionView != null && cursor != null)
            {
                Log.Info (" set pointer to view");
                inSessionFragment.inSessionView.mCurrentCursor = bitmap;
                ViewCompat.SetPointerIcon(inSessionFragment.inSessionView, cursor);
            }
            else
            {
                Log.Warning("Invalid view or icon");
            }
        }

        public void SetDefaultCursor()
        {
            if (inSessionFragment.inSessionView != null)
            {
                // Only the stored bitmap changes to the bundled pointer image; the view's pointer
                // icon is left as it is.
                inSessionFragment.inSessionView.mCurrentCursor = BitmapFactory.DecodeResource(inSessionFragment.Resources, Resource.Mipmap.Cusor_Pointer);
                Log.Info (" set default cursor");
            }
        }

        public Context GetContext()
        {
            return activity;
        }

        /// <summary>
        /// Fills only handlers the fragment lacks, so values already set on it are kept.
        /// </summary>
        void SetupEventHandlers(InSessionFragment fragment)
        {
            if (fragment.KeyboardHandler == null)
            {
                fragment.KeyboardHandler = _keyboardHandler;
            }

            if (fragment.TopologyChangedHandler == null)
            {
                fragment.TopologyChangedHandler = _topologyChangedHandler;
            }

            if (fragment.WindowManager == null)
            {
                fragment.WindowManager = this;
            }
        }

        public override void ExecuteOnMainThread(Action action)
        {
            // RunOnUiThread runs the action at once if the caller is already on the UI thread;
            // otherwise it is posted to that thread.
            activity.RunOnUiThread(action);
        }

        protected override void CleanupSessionAdapters()
        {
            _keyboardHandler = null;
            _keyboardSyncHandler = null;

            base.CleanupSessionAdapters();
        }

        /// <summary>
        /// windowPosition is ignored. Each call adds another fragment to _sessionWindows, and
        /// Replace swaps the new one into the container.
        /// </summary>
        protected override void CreateSessionWindow(WindowPosition windowPosition)
        {
            inSessionFragment = new InSessionFragment();
            SetupEventHandlers(inSessionFragment);
            _sessionWindows.Add(inSessionFragment);

            var tran = activity.SupportFragmentManager.BeginTransaction();
            tran.SetCustomAnimations(Resource.Animation.slide_in, Resource.Animation.slide_out);
            // CommitAllowingStateLoss commits even after the activity has saved its state, at the
            // risk of losing the transaction if the activity is restored.
            tran.Replace(Resource.Id.fragment_session, inSessionFragment, typeof(InSessionFragment).Name).CommitAllowingStateLoss();
        }

        public override void EnterFullScreenSingleMonitorMode()
        {
            CreateSessionWindow(null);
        }

        /// <summary>
        /// The device's display is the one screen: primary, at 0,0, in pixels.
        /// </summary>
        public override List<LocalScreen> GetScreens()
        {
            var metrics = activity.Resources.DisplayMetrics;
            // A landscape or square display counts as 0 degrees and a portrait one as 90, e.g.
            // 1080x2340 gives Degree90.
            return new List<LocalScreen> { new LocalScreen(new Rectangle(0, 0, metrics.WidthPixels, metrics.HeightPixels), 0, true,
                metrics.WidthPixels >= metrics.HeightPixels ? ScreenRotation.Degree0 : ScreenRotation.Degree90) };
        }

        public override void showForm()
        {
            Log.Info("No monitor selection form on Android");
        }

        /// <summary>
        /// One screen only, so the selected-monitors mode is the full-screen session.
        /// </summary>
        public override void recoverFullScreenOnSelectedMonitorsMode()
        {
            // With one screen, recovering the selected-monitors mode creates a new full-screen
            // session fragment.
            EnterFullScreenSingleMonitorMode();
        }

        protected override void updateSessionWindow()
        {
        }

        public override void cleanUpPopups()
        {
        }

        /// <summary>
        /// Unlike GetScreens, which uses pixels, this builds the area from
        /// ScreenResolutionManager's DpX and DpY values and fixes the rotation at 0 degrees.
        /// </summary>
        public List<Common.Protocol.Topology> GetPlatformWindowLocations()
        {
            var screenResolution = Droid.InSession.UI.ScreenResolutionManager.GetScreenResolution(activity);
            Log.Debug($"Window location {screenResolution.DpX} and height {screenResolution.DpY}");

            var currentTopology = new Common.Protocol.Topology();
            currentTopology.IsPrimary = true;
            currentTopology.ScreenArea = new Rectangle(0, 0, screenResolution.DpX, screenResolution.DpY);
            currentTopology.Rotation = ScreenRotation.Degree0;

            List<Common.Protocol.Topology> topologies = new List<Common.Protocol.Topology>();
            topologies.Add(currentTopology);
            return topologies;
        }

        /// <summary>
        /// windowIndex is ignored; only the current fragment is refreshed, and a null rectangle is
        /// passed through unchanged.
        /// </summary>
        public void RefreshScreen(int windowIndex, Rectangle? dirtyRectangle)
        {
            inSessionFragment.Refresh(dirtyRectangle);
        }

    }
}
