using System.Collections.Generic;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// Payload we POST to Aperture's ingestion endpoint. Structurally a
    /// <see cref="FormTemplate"/> with its <see cref="FormTemplate.Questions"/>
    /// replaced by <see cref="CustomerResponses"/> — one entry per answered
    /// question, paired with its <see cref="CustomerResponse.Question"/> text.
    /// </summary>
    /// <remarks>
    /// We <b>do not</b> deserialize a submission body back — the client
    /// inspects the raw body in <see cref="ApertureClient.SubmitAsync"/> and
    /// logs it rather than returning a typed response object.
    /// </remarks>
    public sealed class Form
    {
        // -- Mirror of FormTemplate identity triple ---------------------
        [JsonProperty("category")]
        public string Category { get; set; } = string.Empty;

        /// <summary>
        /// Category, Name and Version are expected to match the template that was answered.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; } = string.Empty;

        [JsonProperty("version")]
        public string Version { get; set; } = string.Empty;

        // -- Captured answers -------------------------------------------

        /// <summary>
        /// Customer-facing answers. Serialized into the
        /// <c>customerResponses</c> envelope field. Empty list by default
        /// so a form submitted with nothing collected still gets a valid
        /// shape.
        /// </summary>
        [JsonProperty("customerResponses")]
        public IReadOnlyList<CustomerResponse> CustomerResponses { get; set; } =
            new List<CustomerResponse>();

        // -- Optional envelope fields (mirrored from template) ----------
        [JsonProperty("locale")]
        public string Locale { get; set; }

        [JsonProperty("navId")]
        public string NavId { get; set; }

        /// <summary>
        /// Null by default and serialized as JSON null unless set.
        /// </summary>
        [JsonProperty("metadataList")]
        public IReadOnlyList<Metadata> MetadataList { get; set; }
    }
}
