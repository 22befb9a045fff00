/*
 * Checks and holds one PCoIP gateway endpoint. The IPv4 address, host name, SNI and session id
 * must be non-blank, or an ArgumentException naming that parameter is thrown. The port must parse
 * as an int. The IPv6 address is optional: a blank value is only logged as a warning and is stored
 * as given.
 */
using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public class PcoipTarget
    {
        public PcoipTarget(string ipAddress, string ipv6Address, string hostName, string sni, string port, string sessionId)
        {
            if (string.IsNullOrWhiteSpace(ipAddress))
            {
                throw new ArgumentException("Argument is null or whitespace", nameof(ipAddress));
            }

            // This is the only input that may be blank without failing construction.
            if (string.IsNullOrWhiteSpace(ipv6Address))
            {
                Log.Warning("IPv6 Gateway Address is null. Will bypass IPv6 SessionProvision attempts.");
            }

            if (string.IsNullOrWhiteSpace(hostName))
            {
                throw new ArgumentException("Argument is null or whitespace", nameof(hostName));
            }

            if (string.IsNullOrWhiteSpace(sni))
            {
                throw new ArgumentException("Argument is null or whitespace", nameof(sni));
            }

            if (string.IsNullOrWhiteSpace(sessionId))
            {
                throw new ArgumentException("Argument is null or whitespace", nameof(sessionId));
            }

            var portNumber = 0;
            // A null or non-numeric port, or one that does not fit in an int, fails here. The
            // parsed number is what Port exposes.
            if (!int.TryParse(port, out portNumber))
            {
                throw new ArgumentException("Argument is not a number", nameof(port));
            }

            // Properties are assigned only after every check has passed, so a thrown exception
            // never leaves a half-filled target.
            IpAddress = ipAddress;
            Ipv6Address = ipv6Address;
            HostName = hostName;
            Sni = sni;
            Port = portNumber;
            SessionId = sessionId;
        }

        public string IpAddress { get; private set; }
        public string Ipv6Address { get; private set; }
        public string HostName { get; private set; }
        public string Sni { get; private set; }
        public int Port { get; private set; }
        public string SessionId { get; private set; }
    }
}
