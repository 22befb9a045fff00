/*
 * JSON shapes for the messaging index: the "messages" array maps to Index, and each entry carries
 * content, version and location strings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    public class MessagingWsAssets
    {
        /// <summary>
        /// The property name differs from the JSON key; the attribute binds the two.
        /// </summary>
        [JsonProperty("messages")]
        public List<MessagingDescription> Index { get; set; }

        public MessagingWsAssets()
        {
        }
    }

    public class MessagingDescription
    {
        [JsonProperty("content")]
        public string Content { get; set; }
        [JsonProperty("version")]
        public string Version { get; set; }
        [JsonProperty("location")]
        public string Location { get; set; }

        public MessagingDescription()
        {
        }
    }
}
