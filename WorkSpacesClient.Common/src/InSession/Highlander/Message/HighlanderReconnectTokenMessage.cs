/*
 * Message carrying the reconnect token as a string in its data field.
 */
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.InSession.Highlander.Message
{
    public class HighlanderReconnectTokenMessage : HighlanderMessageBase
    {
        [JsonProperty("data")]
        public string Data { get; private set; }

        public HighlanderReconnectTokenMessage(string source, string msgType, int msgID, string data) : base(source, msgType, msgID)
        {
            this.Data = data;
        }
    }
}
