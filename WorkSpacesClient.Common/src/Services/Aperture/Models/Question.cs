using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// A single question in an Aperture form template. Wraps a polymorphic
    /// <see cref="Response"/> so the renderer / feedback client can branch
    /// on widget type without re-parsing wire JSON.
    /// </summary>
    /// <remarks>
    /// <c>isCustom</c> / <c>isApproved</c> are Aperture review flags we
    /// simply pass through.
    /// </remarks>
    public sealed class Question
    {
        [JsonProperty("questionText")]
        public string QuestionText { get; set; } = string.Empty;

        [JsonProperty("questionDescription")]
        public string QuestionDescription { get; set; }

        [JsonProperty("questionHint")]
        public string QuestionHint { get; set; }

        [JsonProperty("questionPlaceholder")]
        public string QuestionPlaceholder { get; set; }

        // The widget archetype is discriminated via the responseType
        // property — see ApertureResponseJsonConverter.
        [JsonProperty("response")]
        public Response Response { get; set; }

        [JsonProperty("pii")]
        public bool Pii { get; set; }

        /// <summary>
        /// Nullable, so a template that omits the flag can be told apart from one that sets it to
        /// false.
        /// </summary>
        [JsonProperty("isCustom")]
        public bool? IsCustom { get; set; }

        [JsonProperty("isApproved")]
        public bool? IsApproved { get; set; }

        [JsonProperty("questionId")]
        public string QuestionId { get; set; }
    }
}
