using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// One answered element of a feedback form, as submitted by the customer.
    /// Paired with its <see cref="Question.QuestionText"/>; shape mirrors
    /// the Aperture <c>customerResponses[]</c> entry.
    /// </summary>
    public sealed class CustomerResponse
    {
        /// <summary>
        /// Full question wording shown to the customer at submit time.
        /// </summary>
        [JsonProperty("question")]
        public string Question { get; set; } = string.Empty;

        /// <summary>
        /// The customer's typed answer for this element. Polymorphic over the
        /// widget archetype (<c>text</c> / <c>textArea</c> / <c>rating</c> /
        /// <c>multiSelect</c>); static type is the base <see cref="Response"/>.
        /// JSON (de)serialization uses the shared
        /// <see cref="ApertureResponseJsonConverter"/> through <see cref="ApertureClient"/>'s
        /// serializer settings to preserve the discriminator shape.
        /// </summary>
        [JsonProperty("response")]
        public Response Response { get; set; }

        /// <summary>
        /// Flags fields that may carry personally identifiable information.
        /// </summary>
        [JsonProperty("pii")]
        public bool Pii { get; set; }
    }
}
