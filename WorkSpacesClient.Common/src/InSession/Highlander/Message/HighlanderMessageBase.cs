/*
 * Common header of every JSON message: source, message type and ID, mapped to lowercase JSON
 * names.
 */
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.InSession.Highlander.Message
{
    public class HighlanderMessageBase
    {
        [JsonProperty("source")]
        public string Source { get; private set; }

        [JsonProperty("msgType")]
        public string MsgType { get; private set; }

        [JsonProperty("msgID")]
        public int MsgID { get; private set; }

        /// <summary>
        /// With no parameterless constructor, Json.NET builds instances through this one, matching
        /// parameter names to JSON properties.
        /// </summary>
        public HighlanderMessageBase(string source, string msgType, int msgID)
        {
            this.Source = source;
            this.MsgType = msgType;
            this.MsgID = msgID;
        }
    }
}
