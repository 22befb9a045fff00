/*
 * Turns a raw JSON string into the typed message named by its msgType field, looked up in
 * MessageConstant.MessageTypeDict. Example: {"msgType":"warning",...} becomes a
 * HighlanderNotificationMessage. Malformed JSON, or a missing msgType whose null key makes the
 * dictionary lookup throw, gives WspWrongMessageFormat; a type not in the dictionary gives
 * WspUnknownMessageType.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.InSession.Highlander.Message
{
    public interface IHighlanderMessageParser<T> where T : class
    {
        T ParseMessage(string message);
    }

    public class HighlanderMessageParser : IHighlanderMessageParser<HighlanderMessageBase>
    {
        public HighlanderMessageBase ParseMessage(string message)
        {
            try
            {
                JObject parsedObject = JObject.Parse(message);
                string messageContent = (string)parsedObject[MessageConstant.MESSAGE_TYPE];
                if (MessageConstant.MessageTypeDict.ContainsKey(messageContent))
                {
                    return parsedObject.ToObject(MessageConstant.MessageTypeDict[messageContent]) as HighlanderMessageBase;
                }
            }
            catch (Exception)
            {
                throw new WorkspacesClientException(ErrorCode.WspWrongMessageFormat);
            }

            throw new WorkspacesClientException(ErrorCode.WspUnknownMessageType);
        }
    }
}
