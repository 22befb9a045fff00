/*
 * Message whose data field is a single string; used for notification, error and warning types.
 */
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.InSession.Highlander.Message
{
    public class HighlanderNotificationMessage : HighlanderMessageBase
    {
        [JsonProperty("data")]
        public string Data { get; private set; }

        public HighlanderNotificationMessage(string source, string msgType, int msgID, string data) : base(source, msgType, msgID)
        {
            this.Data = data;
        }
    }
}
