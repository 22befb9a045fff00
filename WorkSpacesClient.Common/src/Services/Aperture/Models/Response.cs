using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// Base response type for every Aperture widget archetype. Concrete
    /// sub-types are <see cref="TextResponse"/>, <see cref="TextAreaResponse"/>,
    /// <see cref="MultiSelectResponse"/>, and <see cref="RatingResponse"/>
    /// — each owns its own state fields. The abstract root exists so
    /// <see cref="Question"/> can reference a single polymorphic response
    /// property.
    /// </summary>
    public abstract class Response
    {
        /// <summary>
        /// On submit, the converter does not write this property.
        /// </summary>
        [JsonProperty("required")]
        public bool IsRequired { get; set; }
    }

    /// <summary>Short-form free-text response.</summary>
    public sealed class TextResponse : Response
    {
        /// <summary>
        /// Defaults to 100 and 1000 below apply only when the template omits maxLength.
        /// </summary>
        [JsonProperty("maxLength")]
        public int MaxLength { get; set; } = 100;

        [JsonProperty("minLength")]
        public int MinLength { get; set; }

        [JsonProperty("providedValue")]
        public string ProvidedValue { get; set; }
    }

    /// <summary>Long-form free-text response.</summary>
    public sealed class TextAreaResponse : Response
    {
        [JsonProperty("maxLength")]
        public int MaxLength { get; set; } = 1000;

        [JsonProperty("minLength")]
        public int MinLength { get; set; }

        [JsonProperty("providedValue")]
        public string ProvidedValue { get; set; }
    }
}
