using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse cgs endpoint info.
    /// </summary>
    public class HighlanderEndpoint
    {
        public List<string> WebProxyUrls { get; set; }

        public string EndpointType { get; set; }

        public string CgsId { get; set; }

        /// <summary>
        /// The order of the IPs in the returned response. If multi IPs are returned, the client will try to connect
        /// to them in the order defined in this field.
        /// </summary>
        public int Index { get; set; }

        public List<IceConfiguration> IceConfigurations { get; set; }
    }
    public class IceConfiguration
    { 
        public string Credential { get; set; }
        public string Url { get; set; }

        public string Username { get; set; }
    }
}
