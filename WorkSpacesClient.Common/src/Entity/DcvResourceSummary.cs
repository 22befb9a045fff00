namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A data holder for summary information about a DCV resource
    /// </summary>
    public class DcvResourceSummary
    {
        /// <summary>
        /// Either port may be null when that transport is not offered.
        /// </summary>
        public string DcvGatewayHost { get; set; }
        /// <summary>
        /// session client has two transport available to connect with dcv session.
        /// </summary>
        public ushort? TcpPort { get; set; }
        public ushort? QuicPort { get; set; }
        public string CghAddress { get; set; }
        /// <summary>
        /// This session id is from WSP gateway allocation.
        /// </summary>
        public string HighlanderSessionId { get; set; }
        public string Password { get; set; }
        public string ConfigFile { get; set; }
        public string Username { get; set; }
        public string Domain { get; set; }
        public string SessionId { get; set; }
    }
}
