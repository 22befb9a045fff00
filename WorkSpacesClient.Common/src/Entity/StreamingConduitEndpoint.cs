/*
 * Holds one streaming-conduit endpoint as raw strings and converts Protocol to an enum on every
 * read.
 */
using System;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse Streaming Conduit allocateResource responses
    /// </summary>
    public class StreamingConduitEndpoint
    {
        public string Port { get; set; }
        public string Protocol { get; set; }
        public string DnsName { get; set; }

        public StreamingConduitEndpointProtocol ProtocolType
        {
            get
            {
                // The match is case-sensitive. A null or unrecognized Protocol yields Unknown
                // instead of throwing.
                if (!Enum.TryParse(this.Protocol, out StreamingConduitEndpointProtocol value))
                {
                    return StreamingConduitEndpointProtocol.Unknown;
                }

                return value;
            }
        }
    }
}
