/*
 * Holds one DCV endpoint from an allocate-resource response as raw strings. From them it derives,
 * on each read, the transport enum, the host part of the URL and the gatewayToken query argument.
 * Nothing is cached, so every property read parses again.
 */
using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse Highlander allocateResource responses
    /// </summary>
    public class HighlanderDcvEndpoint
    {
        public string Port { get; set; }
        public string Transport { get; set; }
        public string Url { get; set; }

        public HighlanderDcvEndpointTransport TransportType
        {
            get
            {
                // The match is case-sensitive. A null or unmatched Transport yields Unknown
                // instead of throwing.
                if (!Enum.TryParse(Transport, out HighlanderDcvEndpointTransport value))
                {
                    return HighlanderDcvEndpointTransport.Unknown;
                }

                return value;
            }
        }

        /// <summary>
        /// Takes everything before the first '?': "host:8443/x?gatewayToken=t" gives "host:8443/x".
        /// A null Url throws here.
        /// </summary>
        public string Host { get { return Url.Split('?')[0]; } }

        public string GatewayAuthToken { get { return GetUrlArg("gatewayToken"); } }

        private string GetUrlArg(string argKey)
        {
            var url = Url;
            if (Url != null && Url.Split(new string[] { "://" }, StringSplitOptions.None).Length == 1)
            {
                url = $"dcv://{Url}";
            }

            Uri uri = null;
            try
            {
                uri = new Uri(url);
            }
            catch (Exception exc)
            {
                Log.Warning($"Exception in parsing url: {exc}");
                return null;
            }
            string gatewayAuthToken = null;
            if (!string.IsNullOrWhiteSpace(uri.Query))
            {
                gatewayAuthToken = System.Web.HttpUtility.ParseQueryString(uri.Query).Get(argKey);
            }
            return gatewayAuthToken;
        }
    }
}
