using System;
using System.Linq;
using System.Windows;
using Autofac;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Windows.InSession.Dcv;
using WorkSpacesClient.Windows.InSession.Highlander;
using WorkSpacesClient.Windows.InSession.Keyboard;
using WorkSpacesClient.Windows.InSession.Mouse;
using WorkSpacesClient.Windows.InSession.Pcoip;
using WorkSpacesClient.Windows.WindowManager;

namespace WorkSpacesClient.Windows.InSession
{
    /// <summary>
    /// Builds the protocol adapter of a session (WSP, PCoIP or DCV), makes it the active protocol and
    /// hands its keyboard, mouse and topology handlers to the window manager, which opens the session
    /// windows and starts the adapter.
    /// </summary>
    public class WindowsSessionFactory : ISessionFactory
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IWpfWindowManager _windowManager;
        private readonly ProtocolManager _protocolManager;
        private readonly FocusEvent _focusEvent;

        public WindowsSessionFactory(ILifetimeScope lifetimeScope, IWpfWindowManager windowManager, ProtocolManager protocolManager, FocusEvent focusEvent)
        {
            _lifetimeScope = lifetimeScope;
            _windowManager = windowManager;
            _protocolManager = protocolManager;
            _focusEvent = focusEvent;
            // The window manager rebuilds a WSP session through this factory when it reconnects.
            _windowManager.SetSessionFactory(this);
        }

        /// <summary>
        /// Each entry point differs only in how the resource is set; false selects the normal
        /// in-session setup, not the auto-reconnect one.
        /// </summary>
        public void ConstructHighlanderSession(PreparedHighlanderResource resource) => Start(Highlander(adapter => adapter.SetResource(resource)), false);

        public void ConstructHighlanderSession(HighlanderResourceSummary resource) => Start(Highlander(adapter => adapter.SetResource(resource)), false);

        /// <summary>
        /// Builds a WSP adapter with no resource set at all.
        /// </summary>
        public void ConstructHighlanderSession() => Start(Highlander(adapter => { }), false);

        /// <summary>
        /// true makes Start call SetupInsessionForAutoReconnect instead of SetupInSession.
        /// </summary>
        public void ConstructHighlanderSessionForAutoReconnect(PreparedHighlanderResource resource) => Start(Highlander(adapter => adapter.SetResource(resource)), true);

        public void ConstructPcoipSession(PreparedResource resource)
        {
            var adapter = _lifetimeScope.Resolve<WindowsPcoipProtocolAdapter>();
            adapter.SetResource(resource);
            // Tracker and adapter are linked both ways; this tracker is created directly and gets
            // no performance counter.
            var tracker = new InSessionMetricTracker();
            tracker.SetAdapter(adapter);
            adapter.SetMetricsTracker(tracker);
            Start(adapter, false);
        }

        public void ConstructDcvSession(PreparedDcvResource dcvResource)
        {
            var adapter = _lifetimeScope.Resolve<WindowsDcvProtocolAdapter>();
            adapter.BrokerResource = dcvResource;
            // The DCV tracker comes from the container and, unlike the WSP and PCoIP ones, gets a
            // performance counter.
            var tracker = _lifetimeScope.Resolve<IInSessionMetricTracker>();
            tracker.SetAdapter(adapter);
            tracker.SetPerformanceCounter(_lifetimeScope.Resolve<IPerformanceCounter>());
            adapter.MetricTracker = tracker;
            Start(adapter, false);
        }

        /// <summary>A direct DCV connection needs a prepared resource (gateway and token); as on macOS it is not built.</summary>
        public void ConstructDcvSession(DcvResourceSummary dcvResource)
        {
            // Every caller of this overload gets NotSupportedException.
            throw new NotSupportedException();
        }

        private WindowsHighlanderProtocolAdapter Highlander(Action<WindowsHighlanderProtocolAdapter> setResource)
        {
            // The tracker is attached before setResource runs, so the adapter already holds its
            // tracker when the resource is set.
            var adapter = _lifetimeScope.Resolve<WindowsHighlanderProtocolAdapter>();
            var tracker = new InSessionMetricTracker();
            tracker.SetAdapter(adapter);
            adapter.SetMetricsTracker(tracker);
            setResource(adapter);
            return adapter;
        }

        private void Start(IProtocolAdapter adapter, bool autoReconnect)
        {
            // The adapter becomes the active protocol before any handler or session window exists.
            _protocolManager.SetProtocol(adapter);
            var keyboardHandler = new WindowsKeyboardHandler(adapter, _focusEvent);
            var mouseEventHandler = new WindowsMouseEventHandler(adapter);
            var topologyChangedHandler = new TopologyChangedHandler(_windowManager, adapter);
            // Handlers are built on the calling thread; only the window setup is posted to the
            // main thread.
            _windowManager.ExecuteOnMainThread(() =>
            {
                // The predicate runs each time it is called, so it also sees session windows
                // opened after this point.
                var keyboardBlocker = new WindowsKeyboardBlocker(() => Application.Current.Windows.OfType<SessionWindow>().Any(window => window.IsActive));
                if (autoReconnect)
                {
                    _windowManager.SetupInsessionForAutoReconnect(keyboardHandler, mouseEventHandler, topologyChangedHandler, keyboardBlocker);
                }
                else
                {
                    _windowManager.SetupInSession(keyboardHandler, mouseEventHandler, topologyChangedHandler, keyboardBlocker);
                }
            });
        }
    }
}
