/*
 * Carries the connection details for one workspace session in a read-only object: protocol,
 * address and IP version, host name, SNI, port, session id, connection tag and host OS.
 */
namespace WorkSpacesClient.Common.Entity
{
    public class PreparedResource
    {
        /// <summary>
        /// Stores each argument as given with no validation; the get-only properties keep the
        /// values fixed after construction.
        /// </summary>
        public PreparedResource(Protocols protocol, string ip, string ipVersion, string hostName, string sni, int port, string sessionId, string connectionTag, WorkspaceHostOS osType)
        {
            this.Protocol = protocol;
            this.Ip = ip;
            this.IpVersion = ipVersion;
            this.HostName = hostName;
            this.Sni = sni;
            this.Port = port;
            this.SessionId = sessionId;
            this.ConnectionTag = connectionTag;
            this.OsType = osType;
        }

        public Protocols Protocol { get; }
        public string Ip { get; }
        public string IpVersion { get; }
        public string HostName { get; }
        public string Sni { get; }
        public int Port { get; }
        public string SessionId { get; }
        public string ConnectionTag { get; }
        public WorkspaceHostOS OsType { get; }
    }
}
