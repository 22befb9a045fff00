/*
 * Returns a new header dictionary on every call, holding the fixed broker headers plus the given
 * request id, so callers such as AllocateResource can add their own entries without affecting
 * other requests.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker
{
    public class WsBrokerHelper
    {

        public Dictionary<string, string> GetWSBrokerDefaultHeaders(string peldatraId)
        {
            var headers = new Dictionary<string, string>
            {
                { "Accept", "application/json, text/javascript, */*" },
                { "x-peldatra-RequestId", peldatraId },
                { "Connection", "Keep-Alive" },
                { "User-Agent", "AmazonWorkSpacesClient" },
                { "Cache-Control", "no-cache" }
            };
            return headers;
        }
    }
}
