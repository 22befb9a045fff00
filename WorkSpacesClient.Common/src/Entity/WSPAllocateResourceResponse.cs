/*
 * Adds WSP session fields and three endpoint lists to the base allocate-resource response so that
 * one JSON reply fills them all.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse Highlander allocateResource responses
    /// </summary>
    public class WSPAllocateResourceResponse : HighlanderAllocateResourceResponse
    {
        public HighlanderSessionProtocol SessionProtocol { get; set; }

        public string SessionId { get; set; }

        /// <summary>
        /// The JSON key "Endpoints" binds to RtpEndpoints, so the wire name differs from the
        /// property name.
        /// </summary>
        [JsonProperty("Endpoints")]
        public List<HighlanderEndpoint> RtpEndpoints { get; set; }

        public List<HighlanderDcvEndpoint> DcvEndpoints { get; set; }

        public List<ExtendedDCVEndpoint> ExtendedDCVEndpoints { get; set; }
    }
}
