namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    public interface IProtocolSettingsAdapter
    {
        /// <summary>
        /// Upper bound on the number of displays a topology may hold for this protocol.
        /// </summary>
        int MaxNumberOfScreens { get; }

        /// <summary>
        /// Returns the connection type
        /// </summary>
        string ConnectionType { get; }
    }
}
