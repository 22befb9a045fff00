/*
 * Checks and holds the broker's answer to a session-provision request, built from raw string
 * fields. The constructor first parses the result id and throws on any string that does not parse
 * as a ProvisionSessionResultId. An unknown result code is only logged. The connection fields
 * (address, host, SNI, port, session, tag) are required and stored only when the result id is not
 * SESSION_PROVISION_UNSUCCESSFUL. On the unsuccessful path they stay null and Port stays 0.
 * Setters are private, so an instance does not change after construction.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Entity
{
    public class BrokerProvisionSessionResponse
    {
        public BrokerProvisionSessionResponse(string resultId, string resultCode, string resultString,
            string ip, string ipVersion,
            string hostName, string sni,
            string port, string session,
            string connectionTag)
        {
            ProvisionSessionResultId parsedResultId = ProvisionSessionResultId.SESSION_PROVISION_UNSUCCESSFUL;
            // Parsing ignores case, so "session_provision_unsuccessful" matches. The initial value
            // of parsedResultId is overwritten either way.
            if (!Enum.TryParse(resultId, true, out parsedResultId))
            {
                Log.Error("SessionProvision result Id is: " + resultId);
                throw new ArgumentException("SessionProvision ResultId is invalid", "resultId");
            }
            ResultId = parsedResultId;

            /*
             * An unknown result code does not fail construction; it is logged as an error so that
             * the missing code can be tracked.
             */
            ResultCode = resultCode ?? "UNDEFINED";
            // A null code is stored as "UNDEFINED" and not logged. A non-null code outside the
            // list is still stored as given, but it is logged. The Contains check is
            // case-sensitive, so "generic_failure" is stored and also logged.
            if (resultCode != null && !ProvisionSessionResultCodes.Contains(resultCode))
            {
                Log.Error("SessionProvision result code is: " + resultCode);
            }

            // Only a successful or other non-unsuccessful result must carry connection details.
            // Each check throws ArgumentException naming its parameter, and all the string checks
            // run before any property is assigned.
            if (ResultId != ProvisionSessionResultId.SESSION_PROVISION_UNSUCCESSFUL)
            {
                if (string.IsNullOrWhiteSpace(resultString))
                {
                    throw new ArgumentException("Argument is null or whitespace", "resultString");
                }
                if (string.IsNullOrWhiteSpace(resultId))
                {
                    throw new ArgumentException("Argument is null or whitespace", "resultId");
                }
                if (string.IsNullOrWhiteSpace(ip))
                {
                    throw new ArgumentException("Argument is null or whitespace", "ip");
                }
                if (string.IsNullOrWhiteSpace(ipVersion))
                {
                    throw new ArgumentException("Argument is null or whitespace", "ipVersion");
                }
                if (string.IsNullOrWhiteSpace(hostName))
                {
                    throw new ArgumentException("Argument is null or whitespace", "hostName");
                }
                if (string.IsNullOrWhiteSpace(sni))
                {
                    throw new ArgumentException("Argument is null or whitespace", "sni");
                }
                if (string.IsNullOrWhiteSpace(session))
                {
                    throw new ArgumentException("Argument is null or whitespace", "session");
                }
                if (string.IsNullOrWhiteSpace(connectionTag))
                {
                    throw new ArgumentException("Argument is null or whitespace", "connectionTag");
                }
                ResultString = resultString;
                Ip = ip;
                IpVersion = ipVersion;
                HostName = hostName;
                Sni = sni;
                int parsedPort = 0;
                // The port is parsed after ResultString through Sni are already set. "443" gives
                // 443, while a blank or non-numeric value throws, so the half-built object is
                // discarded.
                if (!int.TryParse(port, out parsedPort))
                {
                    throw new ArgumentException("Argument port is not a number", "port");
                }
                Port = parsedPort;
                Session = session;
                ConnectionTag = connectionTag;
            }
        }


        public ProvisionSessionResultId ResultId { get; private set; }
        public string ResultCode { get; private set; }
        public string ResultString { get; private set; }
        public string Ip { get; private set; }
        public string IpVersion { get; private set; }
        public string HostName { get; private set; }
        public string Sni { get; private set; }
        public int Port { get; private set; }
        public string Session { get; private set; }
        public string ConnectionTag { get; private set; }
        /// <summary>
        /// Shared by every instance and used only to decide whether to log a code. readonly fixes
        /// the list reference, not its contents.
        /// </summary>
        public static readonly List<string> ProvisionSessionResultCodes = new List<string> { "UNDEFINED", "GENERIC_FAILURE", "WORKSPACE_UNREACHABLE",
            "WORKSPACE_INOPERABLE", "USER_AUTHENTICATION_FAILED", "ANOTHER_SESSION_ALREADY_LAUNCHED" };
        
    }
}
