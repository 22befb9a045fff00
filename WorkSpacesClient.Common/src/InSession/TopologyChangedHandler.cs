using System.Collections.Generic;
using System.Linq;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// Sends the window layout to the protocol when it changes: the layout the window manager
    /// reports is compared with the last one sent, and only a different layout (or a forced
    /// change) is requested from the protocol.
    /// </summary>
    public class TopologyChangedHandler
    {
        private readonly IWindowManager _windowManager;
        private readonly ITopologyUpdateProtocolAdapter _protocolAdapter;
        private readonly object _lock = new object();
        private List<Topology> _lastTopologies;

        public TopologyChangedHandler(IWindowManager windowManager, ITopologyUpdateProtocolAdapter protocolAdapter)
        {
            _windowManager = windowManager;
            _protocolAdapter = protocolAdapter;
        }

        public void TopologyChanged(bool forced = false)
        {
            lock (_lock)
            {
                var topologies = _windowManager.GetProtocolTopologies();
                if (topologies == null)
                {
                    Log.Debug("No session windows, topology change ignored");
                    return;
                }

                if (!forced && _lastTopologies != null && _lastTopologies.SequenceEqual(topologies))
                {
                    _protocolAdapter.OnTopologyChangeSkipped();
                    return;
                }

                _lastTopologies = topologies.Select(t => new Topology(t) { IsPrimary = t.IsPrimary }).ToList();
                _protocolAdapter.RequestTopology();
                _protocolAdapter.OnTopologyChanged();
            }
        }
    }
}
