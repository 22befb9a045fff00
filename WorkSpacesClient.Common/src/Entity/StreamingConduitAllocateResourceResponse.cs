using System.Collections.Generic;
using Newtonsoft.Json;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.Entity
{
    /*
     * A DTO to parse Highlander allocateResource responses
     * Uses casing specific to Streaming gateway.
     */
    public class StreamingConduitAllocateResourceResponse : HighlanderAllocateResourceResponse
    {
        /// <summary>
        /// The conduit id and token authenticate against the streaming gateway.
        /// </summary>
        public string ConduitId { get; set; }
        public string ConduitAuthToken { get; set; }
        public List<StreamingConduitEndpoint> Endpoints { get; set; }
        public List<ExtendedDCVEndpoint> ExtendedDCVEndpoints { get; set; }
    }
}
