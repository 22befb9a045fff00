/*
 * Request and response shapes for publishing a metric report; only the request pins its JSON key
 * names with attributes.
 */
namespace WorkSpacesClient.Common.Services
{
    using Newtonsoft.Json;

    public class MetricRequest
    {
        [JsonProperty("MetricReport")]
        public string MetricReport { get; set; }

        [JsonProperty("Version")]
        public int Version { get; set; }
    }

    public class MetricResponse
    {
        public string PublishResult { get; set; }
        public string ErrorCode { get; set; }
    }
}
