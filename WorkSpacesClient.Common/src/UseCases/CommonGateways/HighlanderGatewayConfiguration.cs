/*
 * Holds one Highlander gateway's login, credential and URL, and takes Ip and Port from the URL.
 * The URL is split on ':' and '?', so "a:b:c?d" gives Ip "b" and Port "c".
 */
using System;
namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public class HighlanderGatewayConfiguration
    {
        public HighlanderGatewayConfiguration(HighlanderGatewayType gatewayType, string clientGatewayLoginName, string credential, string url)
        {
            GatewayType = gatewayType;
            ClientGatewayLoginName = clientGatewayLoginName;
            Credential = credential;
            Url = url;

            // A URL with fewer than two separators makes the index go out of range and throws. Ip
            // and Port are kept as strings and are not parsed.
            Ip = url.Split(':', '?')[1];
            Port = url.Split(':', '?')[2];
        }

        public HighlanderGatewayType GatewayType { get; }
        public string ClientGatewayLoginName { get; }
        public string Credential { get; }
        public string Url { get; }
        public string Ip { get; }
        public string Port { get; }
    }
}
