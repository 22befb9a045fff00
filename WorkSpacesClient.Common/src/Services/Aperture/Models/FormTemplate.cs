using System.Collections.Generic;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// The shape we GET from Aperture's rendering endpoint.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <c>Category</c>, <c>Name</c> and <c>Version</c> identify the template.
    /// The client sends them as request headers, not as path segments.
    /// </para>
    /// <para>
    /// Question responses are deserialized via the shared
    /// <see cref="ApertureResponseJsonConverter"/> because Aperture's wire
    /// uses a discriminator (<c>text</c> / <c>textArea</c> /
    /// <c>rating</c> / <c>multiSelect</c>) that Newtonsoft can't map
    /// straight into the abstract <see cref="Response"/> base type — the
    /// concrete sub-type gets instantiated based on <c>responseType</c>.
    /// </para>
    /// </remarks>
    public sealed class FormTemplate
    {
        // -- Stable canonical identifier triple --------------------------
        [JsonProperty("category")]
        public string Category { get; set; } = string.Empty;

        /// <summary>
        /// These defaults apply only when the JSON omits the key; an explicit JSON null sets the
        /// property to null.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; } = string.Empty;

        [JsonProperty("version")]
        public string Version { get; set; } = string.Empty;

        // -- Optional envelope fields (mirrored back on submit) ---------
        [JsonProperty("locale")]
        public string Locale { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("greeting")]
        public string Greeting { get; set; }

        [JsonProperty("successMessage")]
        public string SuccessMessage { get; set; }

        /// <summary>
        /// Stays null when the template has no metadataList.
        /// </summary>
        [JsonProperty("metadataList")]
        public IReadOnlyList<Metadata> MetadataList { get; set; }

        // -- Required: the questions ------------------------------------
        [JsonProperty("questions")]
        public IReadOnlyList<Question> Questions { get; set; } = new List<Question>();
    }
}
