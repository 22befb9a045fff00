using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse Highlander allocateResource responses
    /// </summary>
    public class HighlanderAllocateResourceResponse
    {
        /// <summary>
        /// The lower-case names match the json keys.
        /// </summary>
        public string hostKeyExponent { get; set; }
        public string hostKeyModulus { get; set; }
        public string ErrorMsg { get; set; }
    }
}
