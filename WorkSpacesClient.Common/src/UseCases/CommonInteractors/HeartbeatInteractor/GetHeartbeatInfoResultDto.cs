/*
 * Result of a heartbeat-info call: session id, endpoint URIs and the reporting interval in
 * seconds.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor
{
    public class GetHeartbeatInfoResultDto
    {
        public string HeartBeatSessionId { get; set; }
        public string EndpointUri { get; set; }
        public string EndpointDualStackUri { get; set; }
        public int IntervalInSeconds { get; set; }
        
        /// <summary>
        /// Serializes every property as indented JSON, with enums written as their names.
        /// </summary>
        public override string ToString() => JsonConvert.SerializeObject(this, Formatting.Indented,
            new JsonConverter[] { new StringEnumConverter() });
    }
}
