using System;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.Services.JSBridge
{
    /// <summary>
    /// Envelope for one message from the embedded web view; field names are lowercase so they match
    /// the JSON keys directly.
    /// </summary>
    public class JSBridgeMessage
    {
        /// <summary>
        /// Method name.
        /// For broadcasted messages, the method should contain Javascript event name(e.g. DocumentEvents.ready).
        /// </summary>
        public string method;

        /// <summary>
        /// Parameters are serialized into json string.
        /// This is being parsed in Javascript and mapped to object properties.
        /// </summary>
        public string parameters;

        /// <summary>
        /// Unique identifier for the message.
        /// For one way messages, this parameter will empty string.
        /// </summary>
        public string id;

        /// <summary>
        /// Parses string and translates into <see cref="JSBridgeMessage"/>.
        /// </summary>
        /// <exception cref="JsonSerializationException">Json deserialization error</exception>
        /// <param name="jsonFormatData">Json-formatted string</param>
        public static JSBridgeMessage Convert(string jsonFormatData)
        {
            // Returns null for a null-literal or empty input instead of throwing; malformed JSON
            // throws a JsonSerializationException or JsonReaderException.
            var message = JsonConvert.DeserializeObject<JSBridgeMessage>(jsonFormatData);

            return message;
        }
    }
}
