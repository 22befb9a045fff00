using System.Collections.Generic;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// User-pickable multi-value response (Aperture <c>multiSelect</c>).
    /// On submit, <see cref="ProvidedValues"/> is written as
    /// <c>responseValue</c>.
    /// </summary>
    public sealed class MultiSelectResponse : Response
    {
        /// <summary>
        /// Legal option set.
        /// </summary>
        [JsonProperty("options")]
        public IReadOnlyList<Option> Options { get; set; } =
            new List<Option>();

        /// <summary>
        /// The values the customer selected (subset of
        /// <see cref="Options"/>'s <see cref="Option.Value"/>s, or their
        /// <see cref="Option.Label"/>s). Null means "nothing picked".
        /// </summary>
        [JsonProperty("providedValues")]
        public IReadOnlyList<string> ProvidedValues { get; set; }
    }
}
