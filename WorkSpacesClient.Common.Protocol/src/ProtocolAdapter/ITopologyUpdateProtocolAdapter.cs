using System.Collections.Generic;

namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    /// <summary>
    /// Default members below mean implementers only need RequestTopology and
    /// AdjustScreenLocationsBasedOnProtocol.
    /// </summary>
    public interface ITopologyUpdateProtocolAdapter
    {
        /// <summary>
        /// Called when a new topology is needed to be sent.
        /// </summary>
        void RequestTopology();
        
        /// <summary>
        /// Update Screen Location in protocol specific way.
        /// For example, with PCoIP and uniform scaling, we may need to adjust the screen locations to accommodate
        /// the topology on the Host in a scaled window.
        /// </summary>
        List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies);

        
        /// <summary>
        /// Whether the protocol uses uniform scaling. Default: If unimplemented, assume false.
        /// </summary>
        bool UsesUniformScaling() => false;
        
        /// <summary>
        /// Called when the topology has been changed.
        /// </summary>
        void OnTopologyChanged() { }
        
        /// <summary>
        /// Called when the topology has been changed after a grace period but not yet been sent.
        /// </summary>
        void OnTopologyChangeSkipped() { }
    }
}
