/*
 * Builds and wires a PCoIP in-session pipeline. It resolves the protocol adapter from the Autofac
 * scope, gives it the prepared resource and registers it with the shared ProtocolManager. It then
 * connects a metrics tracker and the topology and keyboard handlers to the window manager. The two
 * getters read adapters back from the ProtocolManager, so they return whatever protocol
 * ConstructPcoipSession last set.
 */
using Autofac;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Droid.InSession.Keyboard;
using WorkSpacesClient.Droid.InSession.ProtocolAdapter;
using WorkSpacesClient.Droid.InSession.IDroidWindowManagerInterface;

namespace WorkSpacesClient.Droid.InSession
{
    public class DroidSessionFactory
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IDroidWindowManager _windowManager;
        /// <summary>
        /// Shared holder of the active protocol; the getters return its adapters, not anything
        /// stored in this class.
        /// </summary>
        private readonly ProtocolManager _protocolManager;
        private readonly FocusEvent _focusEvent;

        public DroidSessionFactory(ILifetimeScope lifetimeScope, IDroidWindowManager windowManager, ProtocolManager protocolManager, FocusEvent focusEvent)
        {
            _lifetimeScope = lifetimeScope;
            _windowManager = windowManager;
            _protocolManager = protocolManager;
            _focusEvent = focusEvent;
        }

        public ITopologyUpdateProtocolAdapter GetCurrentTopologyAdapter()
        {
            return _protocolManager.TopologyAdapter;
        }

        public IKeyboardEventProtocolAdapter GetCurrentKeyboardAdapter()
        {
            return _protocolManager.KeyboardAdapter;
        }

        public void ConstructPcoipSession(PreparedResource resource)
        {
            var adapter = _lifetimeScope.Resolve<PcoipProtocolAdapter>();
            adapter.SetResource(resource);
            _protocolManager.SetProtocol(adapter);

            var metricsTracker = new InSessionMetricTracker();
            // The tracker and the adapter each get a reference to the other, so both SetAdapter
            // and SetMetricsTracker are needed.
            metricsTracker.SetAdapter(adapter);
            adapter.SetMetricsTracker(metricsTracker);

            var topologyChangedHandler = new TopologyChangedHandler(_windowManager, adapter);
            // The sync handler is built first because KeyboardHandler takes it in its constructor;
            // the same instance also goes to SetupInsession.
            var vchanKeyboardStateHandler = new KeyboardSyncHandler(adapter, _windowManager);
            var vchanKeyboardHandler = new KeyboardHandler(adapter, vchanKeyboardStateHandler);
            _windowManager.SetupInsession(vchanKeyboardHandler, topologyChangedHandler, vchanKeyboardStateHandler);
        }
    }
}
