using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse a host entry from the getHosts API
    /// </summary>
    public class HighlanderResource
    {
        /// <summary>
        /// One host from a getHosts group.
        /// </summary>
        public int Port { get; set; }
        public string Ip { get; set; }
        public string AgentVersion { get; set; }
        public string Region { get; set; }
        public string MachineName { get; set; }
    }
}
