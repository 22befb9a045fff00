/*
 * Builds the in-session setup for a chosen remote protocol. Each Construct method resolves a
 * protocol adapter from the Autofac lifetime scope and links it with a metrics tracker. It gives
 * the adapter its resource and registers it with ProtocolManager, then builds topology,
 * keyboard-sync, keyboard and mouse handlers around that adapter. Last, it hands those handlers to
 * the window manager. Highlander sessions get a scan-code keyboard handler with key-layout sync,
 * and PCoIP gets a plain scan-code handler. DCV turns in-session keyboard handling off and passes
 * only a topology handler.
 */
using System;
using Autofac;
using Foundation;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.macOS.InSession.Keyboard;
using WorkSpacesClient.macOS.InSession.Mouse;
using WorkSpacesClient.macOS.InSession.ProtocolAdapter;
using WorkSpacesClient.macOS.InSession;
using IWindowManager = WorkSpacesClient.Common.InSession.IWindowManager;

#nullable disable
namespace WorkSpacesClient.macOS.InSession
{
    public class MacSessionFactory : ISessionFactory
    {
        /// <summary>
        /// Adapters, and for DCV the tracker and performance counter, are resolved from this scope
        /// on every Construct call. Whether a call gets a fresh instance therefore depends on how
        /// the scope registers them.
        /// </summary>
        private readonly ILifetimeScope _lifetimeScope;
        /// <summary>
        /// Receives every handler set built here. It also holds a reference back to this factory,
        /// set in the constructor.
        /// </summary>
        private readonly IMacOsWindowManagerInterface.IMacOsWindowManager _windowManager;
        private readonly ProtocolManager _protocolManager;
        /// <summary>
        /// Passed into every MacOSKeyboardSyncHandler this factory builds.
        /// </summary>
        private readonly FocusEvent _focusEvent;
        
        public MacSessionFactory(ILifetimeScope lifetimeScope, IMacOsWindowManagerInterface.IMacOsWindowManager windowManager, ProtocolManager protocolManager, FocusEvent focusEvent)
        {
            _lifetimeScope = lifetimeScope;
            _windowManager = windowManager;
            _protocolManager = protocolManager;
            _focusEvent = focusEvent;
            // Registers this factory with the window manager during construction, so the window
            // manager can reach it before any session is built.
            _windowManager.SetSessionFactory(this);
        }

        public void ConstructHighlanderSession(PreparedHighlanderResource resource)
        {
            // Shares all construction with the auto-reconnect variant. The two differ only in
            // which window manager setup call receives the handlers.
            ConstructHighlanderSessionBase(resource, out MacHighlanderProtocolAdapter _protocolAdapter, out TopologyChangedHandler topologyHandler, out MacOSKeyboardSyncHandler keyboardSyncHandler, out KeyboardHandler keyboardManager,out MouseEventHandler mouseEventHandler);
            _windowManager.SetupInsession(keyboardManager, mouseEventHandler, topologyHandler, keyboardSyncHandler);
            // The base method already registered this adapter, and it is registered again here
            // after window setup. Either way it is the current protocol when the method returns.
            _protocolManager.SetProtocol(_protocolAdapter);
        }

        public void ConstructHighlanderSessionForAutoReconnect(PreparedHighlanderResource resource)
        {
            ConstructHighlanderSessionBase(resource, out MacHighlanderProtocolAdapter _protocolAdapter, out TopologyChangedHandler topologyHandler, out MacOSKeyboardSyncHandler keyboardSyncHandler, out KeyboardHandler keyboardManager, out MouseEventHandler mouseEventHandler);
            // Same handler set as a normal start, handed to the window manager's auto-reconnect
            // setup instead.
            _windowManager.SetupInsessionForAutoReconnect(keyboardManager, mouseEventHandler, topologyHandler, keyboardSyncHandler);
            _protocolManager.SetProtocol(_protocolAdapter);
        }

        /// <summary>
        /// Order matters: the adapter is configured and registered before any handler is created,
        /// since each handler is constructed with it. Results come back through out parameters so
        /// both callers can pass them to different setup calls.
        /// </summary>
        private void ConstructHighlanderSessionBase(PreparedHighlanderResource resource, out MacHighlanderProtocolAdapter _protocolAdapter, out TopologyChangedHandler topologyHandler, out MacOSKeyboardSyncHandler keyboardSyncHandler, out KeyboardHandler keyboardManager, out MouseEventHandler mouseEventHandler)
        {
            _protocolAdapter = _lifetimeScope.Resolve<MacHighlanderProtocolAdapter>();
            var inSessionMetricTracker = new InSessionMetricTracker();
            // The tracker and the adapter are pointed at each other, the tracker through
            // SetAdapter and the adapter through SetMetricsTracker.
            inSessionMetricTracker.SetAdapter(_protocolAdapter);
            _protocolAdapter.SetMetricsTracker(inSessionMetricTracker);
            _protocolAdapter.SetResource(resource);
            _protocolManager.SetProtocol(_protocolAdapter);

            // Turned on for every Highlander and PCoIP path; only the DCV path sets it to false.
            _windowManager.InSessionKeyboardHandlingEnabled = true;
            topologyHandler = new TopologyChangedHandler(_windowManager, _protocolAdapter);
            var keyLayoutSyncManager = new KeyLayoutSyncAdapter();
            // Key events pass through the scan-code handler, which uses KeyLayoutSyncAdapter for
            // layout sync, before reaching the adapter. The sync handler wraps that chain together
            // with the focus event.
            keyboardSyncHandler = new MacOSKeyboardSyncHandler(new MacOSWspScanCodeKeyboardHandler(_protocolAdapter, keyLayoutSyncManager), _protocolAdapter, _windowManager, _focusEvent);
            keyboardManager = new KeyboardHandler(keyboardSyncHandler, _windowManager);
            mouseEventHandler = new MouseEventHandler(_protocolAdapter, _windowManager);
        }

        /// <summary>
        /// Same wiring as ConstructHighlanderSessionBase but for a resource summary. It registers
        /// the adapter once and calls SetupInsession directly.
        /// </summary>
        public void ConstructHighlanderSession(HighlanderResourceSummary resource)
        {
            MacHighlanderProtocolAdapter _protocolAdapter = _lifetimeScope.Resolve<MacHighlanderProtocolAdapter>();
            var inSessionMetricTracker = new InSessionMetricTracker();
            inSessionMetricTracker.SetAdapter(_protocolAdapter);
            _protocolAdapter.SetMetricsTracker(inSessionMetricTracker);
            _protocolAdapter.SetResource(resource);
            _protocolManager.SetProtocol(_protocolAdapter);

            _windowManager.InSessionKeyboardHandlingEnabled = true;
            var topologyHandler = new TopologyChangedHandler(_windowManager, _protocolAdapter);
            var keyLayoutSyncManager = new KeyLayoutSyncAdapter();
            var keyboardSyncHandler = new MacOSKeyboardSyncHandler(new MacOSWspScanCodeKeyboardHandler(_protocolAdapter, keyLayoutSyncManager), _protocolAdapter, _windowManager, _focusEvent);
            var keyboardManager = new KeyboardHandler(keyboardSyncHandler, _windowManager);
            var mouseEventHandler = new MouseEventHandler(_protocolAdapter, _windowManager);
            _windowManager.SetupInsession(keyboardManager, mouseEventHandler, topologyHandler, keyboardSyncHandler);
        }
        
        /// <summary>
        /// Builds a Highlander session without a resource. The tracker is pointed at the adapter,
        /// but SetMetricsTracker is not called on the adapter.
        /// </summary>
        public void ConstructHighlanderSession()
        {
            MacHighlanderProtocolAdapter _protocolAdapter = _lifetimeScope.Resolve<MacHighlanderProtocolAdapter>();
            var inSessionMetricTracker = new InSessionMetricTracker();
            inSessionMetricTracker.SetAdapter(_protocolAdapter);
            _protocolManager.SetProtocol(_protocolAdapter);

            _windowManager.InSessionKeyboardHandlingEnabled = true;
            var topologyHandler = new TopologyChangedHandler(_windowManager, _protocolAdapter);
            var keyLayoutSyncManager = new KeyLayoutSyncAdapter();
            var keyboardSyncHandler = new MacOSKeyboardSyncHandler(new MacOSWspScanCodeKeyboardHandler(_protocolAdapter, keyLayoutSyncManager), _protocolAdapter, _windowManager, _focusEvent);
            var keyboardManager = new KeyboardHandler(keyboardSyncHandler, _windowManager);
            var mouseEventHandler = new MouseEventHandler(_protocolAdapter, _windowManager);
            _windowManager.SetupInsession(keyboardManager, mouseEventHandler, topologyHandler, keyboardSyncHandler);
        }

        /// <summary>
        /// For PCoIP the resource is set before the tracker, and keys go through
        /// MacOSScanCodeKeyboardHandler with no layout-sync adapter.
        /// </summary>
        public void ConstructPcoipSession(PreparedResource resource)
        {
            var _protocolAdapter = _lifetimeScope.Resolve<PcoipProtocolAdapter>();
            _protocolAdapter.SetResource(resource);
            
            var inSessionMetricTracker = new InSessionMetricTracker();
            inSessionMetricTracker.SetAdapter(_protocolAdapter);
            _protocolAdapter.SetMetricsTracker(inSessionMetricTracker);
            _protocolManager.SetProtocol(_protocolAdapter);

            _windowManager.InSessionKeyboardHandlingEnabled = true;
            var topologyHandler = new TopologyChangedHandler(_windowManager, _protocolAdapter);
            var keyboardSyncHandler = new MacOSKeyboardSyncHandler(new MacOSScanCodeKeyboardHandler(_protocolAdapter), _protocolAdapter,_windowManager, _focusEvent);
            var keyboardManager = new KeyboardHandler(keyboardSyncHandler, _windowManager);
            var mouseEventHandler = new MouseEventHandler(_protocolAdapter, _windowManager);
            _windowManager.SetupInsession(keyboardManager, mouseEventHandler, topologyHandler, keyboardSyncHandler);
        }
        /// <summary>
        /// Only the prepared DCV resource is accepted; calling this overload always throws
        /// NotSupportedException.
        /// </summary>
        public void ConstructDcvSession(DcvResourceSummary dcvResource)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The DCV adapter takes its resource and tracker through properties. Its tracker comes
        /// from the scope with a performance counter attached rather than being created with new.
        /// </summary>
        public void ConstructDcvSession(PreparedDcvResource dcvResource)
        {
            var _protocolAdapter = _lifetimeScope.Resolve<MacDcvProtocolAdapter>();     
            _protocolAdapter.BrokerResource = dcvResource;
            var inSessionMetricTracker = _lifetimeScope.Resolve<IInSessionMetricTracker>();
            inSessionMetricTracker.SetAdapter(_protocolAdapter);
            var performanceCounter = _lifetimeScope.Resolve<IPerformanceCounter>();
            inSessionMetricTracker.SetPerformanceCounter(performanceCounter);
            _protocolAdapter.MetricTracker = inSessionMetricTracker; 
            _protocolManager.SetProtocol(_protocolAdapter);

            // DCV gets no keyboard, mouse or sync handler. SetupInsession receives null for each
            // of them and only the topology handler is real.
            _windowManager.InSessionKeyboardHandlingEnabled = false;
            var topologyHandler = new TopologyChangedHandler(_windowManager, _protocolAdapter);
            _windowManager.SetupInsession(null, null, topologyHandler, null);
        }
    }
}
