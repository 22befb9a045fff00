using System.Collections.Generic;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A type to parse a json response from the 'getHosts' Highlander API
    /// </summary>
    public class GetHostsResponse
    {
        /// <summary>
        /// Null when the reply has no "Hosts" field.
        /// </summary>
        public List<HighlanderResourceGrouping> Hosts { get; set; }
    }
}
