using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// One selectable entry in a <see cref="MultiSelectResponse"/> options
    /// list. Label is customer-visible; Value is the canonical persisted
    /// form.
    /// </summary>
    public sealed class Option
    {
        /// <summary>Customer-visible label, e.g. <c>"Toolkit"</c>.</summary>
        [JsonProperty("label")]
        public string Label { get; set; } = string.Empty;

        /// <summary>Persisted identifier, e.g. <c>"TOOLKIT"</c>.</summary>
        [JsonProperty("value")]
        public string Value { get; set; } = string.Empty;
    }
}
