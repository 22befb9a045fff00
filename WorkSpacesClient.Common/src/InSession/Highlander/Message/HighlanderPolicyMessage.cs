/*
 * Policy message whose data maps policy names, such as hc_toggle_clipboard, to integer values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.InSession.Highlander.Message
{
    public class HighlanderPolicyMessage : HighlanderMessageBase
    {
        [JsonProperty("data")]
        public Dictionary<string, int> Data { get; private set; }

        public HighlanderPolicyMessage(string source, string msgType, int msgID, Dictionary<string,int> data) : base(source, msgType, msgID)
        {
            this.Data = data;
        }
    }
}
