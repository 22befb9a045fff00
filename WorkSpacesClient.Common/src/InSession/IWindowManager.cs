/*
 * Defines the in-session window contract, which also carries main-thread and app-state access. It
 * covers per-window image buffers and view sizes addressed by integer index, and topology queries
 * that return Topology lists. It also covers switches between full-screen, selected-monitor and
 * single-window modes, and reconnect, transition-view and disconnect notifications.
 */
using System.Collections.Generic;
using System.Drawing;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.WindowManager;

namespace WorkSpacesClient.Common.InSession
{
    public interface IWindowManager : IMainThread, IAppState
    {
        IProtocolAdapter GetProtocol();

        int GetInsessionWindowCount();

        Rectangle GetBoundingRectangle();

        List<Topology> GetPlatformWindowLocations();

        List<Topology> GetProtocolTopologies();

        Topology GetFirstWindowTopology();

        void RealignWindowOrderBasedOnRetrievedTopologies(List<Topology> topologies);

        void UpdateWindowViewSize(int windowIndex, Rectangle rectangle);

        void SetAgentPerceivedWindowDimension(int windowIndex, Rectangle rectangle);
        Rectangle GetAgentPerceivedWindowDimension(int index);

        /// <summary>
        /// Each window's image buffer is a native-sized pointer (nint), not a managed array, and is
        /// set and read by window index.
        /// </summary>
        nint GetImageBuffer(int windowIndex);

        void SetImageBuffer(int windowIndex, nint ptr);

        void ResetImageSource(int windowIndex);

        void OnStreamingStarted();

        void RefreshScreen(int windowIndex, Rectangle? dirtyRectangle);

        void CloseWindow(IStreamingWindow streamingWindow);

        void CloseInSession(DisconnectReason disconnectReason, string reasonDetails = null);

        void BeginReconnectSession();

        /// <summary>
        /// Pairs with BeginReconnectSession, as EndTransitionView pairs with StartTransitionView.
        /// </summary>
        void EndReconnectSession();

        void StartTransitionView();

        void EndTransitionView();

        void WorkspaceStartRebooting();

        void WorkspaceStartRebuilding();

        void WorkspaceStartTerminating();

        void WorkspaceStartUpdating();

        /// <summary>
        /// forceTopologyChange defaults to false in all three full-screen entry points, so a caller
        /// must pass true to force a topology change.
        /// </summary>
        void EnterFullScreenMode(bool forceTopologyChange = false);

        void EnterFullScreenOnSelectedMonitorsMode(bool forceTopologyChange = false);

        void EnterFullScreenGivenSelectedMonitors(List<LocalScreen> screens, bool forceTopologyChange = false);

        void EnterSingleWindowMode();

        void EnterFullScreenSingleMonitorMode();

        void TopologyChanged(bool forced = false);

        void DisconnectComplete();

        bool ShouldDisablePopUp { get; set; }

        void DisconnectWorkspace();

        bool Exit();

        void SaveWindowPosition();

        /// <summary>
        /// coordinatesStartsInBottomLeftCorner defaults to false, so callers whose rectangles use a
        /// bottom-left origin must pass true.
        /// </summary>
        bool IsPositionValid(List<Rectangle> screens, Rectangle position, bool coordinatesStartsInBottomLeftCorner = false);

        void SetSessionFactory(ISessionFactory sessionFactory);

        void PrepareForWSPAutoReconnect(DisconnectReason disconnectReason, AutoReconnectState autoReconnectState);

        void SetCtrlAltDelHandler(System.Action myMethod);

        void DeleteCtrlAltDelHandler();

        bool IsHighDpiStreamingMode();

        void StartTransitionViewWithText(string text);

        void CloseAllDialogs();
    }
}
