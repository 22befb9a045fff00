using System.Collections.Generic;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// Likert-style rating response. Serialized with a
    /// <c>responseType</c> discriminator plus <c>rowLabels</c> by
    /// <see cref="ApertureResponseJsonConverter"/>.
    /// </summary>
    /// <remarks>
    /// <see cref="RowLabels"/> are the rated dimensions and
    /// <see cref="ProvidedValues"/> are the customer's per-row picks — either
    /// one-based column indexes or members of <see cref="ColumnLabels"/>.
    /// </remarks>
    public sealed class RatingResponse : Response
    {
        /// <summary>Row dimensions (e.g. <c>["Starting level", "Desire of improvement"]</c>).</summary>
        [JsonProperty("rowLabels")]
        public IReadOnlyList<string> RowLabels { get; set; } =
            new List<string>();

        /// <summary>Column scale (e.g. <c>["SATISFIED", "NEUTRAL", "UNSATISFIED"]</c>).</summary>
        [JsonProperty("columnLabels")]
        public IReadOnlyList<string> ColumnLabels { get; set; } =
            new List<string>();

        /// <summary>
        /// Customer-chosen rating value(s). Null = not-yet-answered.
        /// </summary>
        [JsonProperty("providedValues")]
        public IReadOnlyList<string> ProvidedValues { get; set; }
    }
}
