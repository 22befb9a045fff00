using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// Arbitrary key / value pair an Aperture template author can attach
    /// to a form (e.g. <c>{ key: "team", value: "customer-experience" }</c>).
    /// Echoed back verbatim on the form payload.
    /// </summary>
    public sealed class Metadata
    {
        /// <summary>Metadata key.</summary>
        [JsonProperty("key")]
        public string Key { get; set; } = string.Empty;

        /// <summary>Metadata value.</summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }

        /// <summary>Flags metadata that may carry personally identifiable information.</summary>
        [JsonProperty("pii", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Pii { get; set; }
    }
}
