namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// Based on InSessionCommon.Interface.Contracts's StreamingConduitEndpointProtocol
    /// </summary>
    public enum StreamingConduitEndpointProtocol
    {
        /// <summary>
        /// Unknown is 0, so an unset value reads as Unknown.
        /// </summary>
        Unknown,
        WebSocket,
        QUIC
    }
}
