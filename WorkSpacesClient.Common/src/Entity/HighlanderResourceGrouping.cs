using System.Collections.Generic;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse a host group from the getHosts API
    /// </summary>
    public class HighlanderResourceGrouping
    {
        /// <summary>
        /// A named group of hosts.
        /// </summary>
        public string GroupName { get; set; }
        public List<HighlanderResource> HostInfo { get; set; }
    }
}
