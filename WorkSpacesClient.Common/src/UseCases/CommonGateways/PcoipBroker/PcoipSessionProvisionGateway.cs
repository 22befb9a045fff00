/*
 * Builds a session-provision XML request, sends it through the PCoIP TCP worker and turns the XML
 * reply into a BrokerProvisionSessionResponse. ProvisionSession picks one of two request templates
 * depending on whether an auth blob is supplied and fills it with string.Format. It then hands the
 * request to IPcoipTcpClientWorker along with the SNI, address and port, and passes the raw reply
 * to ParseResponse. ParseResponse strips newlines, parses the document, rejects any error-resp
 * element and collects the child values of result and target by local name. Server-reported errors
 * leave as PcoipSessionProvisionServerError, and any other failure while parsing leaves as
 * PcoipSessionProvisionInvalidServerResponse.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.PcoipBroker
{
    public class PcoipSessionProvisionGateway : ISessionProvisionGateway
    {
        private readonly IPcoipTcpClientWorker _tcpWorker;

        /// <summary>
        /// Request template with no auth-blob element: {0} is the session id, {1} a fresh request
        /// id, {2} the gateway ticket and {3} the time zone, while the locale and client-to-agent
        /// variable are fixed text.
        /// </summary>
        private readonly string _legacyRequestShell =
            @"<?xml version=""1.0"" encoding=""utf-8""?><pcoip-client version=""2.1"" revision=""0""><session-provision><jsessionid>{0}</jsessionid><request-context><peldatra-request-id>{1}</peldatra-request-id></request-context><gateway-ticket>{2}</gateway-ticket><client-info><time-zone-windows>{3}</time-zone-windows><locale>en_US</locale><client-to-agent-variables><variable><name>available-printer</name><value>HP_Deskjet</value></variable></client-to-agent-variables></client-info></session-provision></pcoip-client>";
        /// <summary>
        /// Same as the legacy template plus an auth-blob element holding {4}, placed before the
        /// gateway ticket; the placeholder numbers follow the argument order used in
        /// ProvisionSession.
        /// </summary>
        private readonly string _requestShell =
            @"<?xml version=""1.0"" encoding=""utf-8""?><pcoip-client version=""2.1"" revision=""0""><session-provision><jsessionid>{0}</jsessionid><request-context><peldatra-request-id>{1}</peldatra-request-id></request-context><auth-blob>{4}</auth-blob><gateway-ticket>{2}</gateway-ticket><client-info><time-zone-windows>{3}</time-zone-windows><locale>en_US</locale><client-to-agent-variables><variable><name>available-printer</name><value>HP_Deskjet</value></variable></client-to-agent-variables></client-info></session-provision></pcoip-client>";

        public PcoipSessionProvisionGateway(IPcoipTcpClientWorker tcpWorker)
        {
            _tcpWorker = tcpWorker;
        }

        public async Task<BrokerProvisionSessionResponse> ProvisionSession(
            string sessionId,
            string targetSessionId,
            string timezone,
            string sni,
            string ipAddress,
            string ipVersion,
            int port,
            string authBlob,
            CancellationToken cancellationToken)
        {
            string request;
            // A null or empty authBlob selects the legacy template, so authBlob "" produces a
            // request with no auth-blob element at all; any non-empty value is inserted as is into
            // {4}.
            if (string.IsNullOrEmpty(authBlob))
            {
                // targetSessionId fills the gateway-ticket slot, and Guid.NewGuid gives every
                // request its own request id.
                request = string.Format(_legacyRequestShell, sessionId, Guid.NewGuid(), targetSessionId, timezone);
            }
            else
            {
                request = string.Format(_requestShell, sessionId, Guid.NewGuid(), targetSessionId, timezone, authBlob);
            }

            Log.Info($"Provision Session Request (ip: {ipAddress}, port: {port})");

            // sni, ipAddress and port only steer the transport and never appear in the XML body;
            // the cancellation token is passed straight to the worker.
            var response = await _tcpWorker.ProvisionPcoipSessionAsync(request, sni, ipAddress, port, cancellationToken);

            Log.Debug("Provision Session Response Received");

            // ipVersion is not read from the reply; the caller's value is copied into the result.
            return ParseResponse(response, ipVersion);
        }

        /// <summary>
        /// Parse provision session response.
        /// </summary>
        /// <param name="webResponse">Raw response from provision session API.</param>
        private static BrokerProvisionSessionResponse ParseResponse(string webResponse, string ipVersion)
        {
            // Each value stays null when the reply lacks the matching element, so a missing field
            // reaches the caller as null rather than as an exception.
            string sessionProvisionId = null;
            string sessionProvisionResultCode = null;
            string sessionProvisionResultMsg = null;
            string sessionProvisionTargetIpAddress = null;
            string sessionProvisionTargetHostName = null;
            string sessionProvisionTargetSni = null;
            string sessionProvisionTargetPort = null;
            string sessionProvisionTargetSessionId = null;
            string sessionProvisionTargetConnectTag = null;
            try
            {
                // The coming server response returns the xml within four "\n" characters.
                webResponse = webResponse.Replace("\n", string.Empty);

                // Malformed XML makes XDocument.Parse throw, which the general catch below turns
                // into an invalid-response error; a null reply fails one line earlier in Replace
                // with the same outcome.
                var sessionProvisionResponse = XDocument.Parse(webResponse);
                var errorResponses = sessionProvisionResponse.Descendants("error-resp");
                // Any error-resp element anywhere in the document aborts parsing, even when result
                // and target elements are also present.
                if (errorResponses.Any())
                {
                    Log.Error($"SessionProvision Server Error: {errorResponses}");
                    throw new WorkspacesClientException(ErrorCode.PcoipSessionProvisionServerError);
                }

                // Collects the children of every result element, so if several exist a later value
                // overwrites an earlier one; unrecognised child names are ignored.
                var result = sessionProvisionResponse.Descendants("result").Elements();
                foreach (var element in result)
                {
                    if (element.Name.LocalName == "result-id")
                    {
                        sessionProvisionId = element.Value;
                    }

                    if (element.Name.LocalName == "result-str")
                    {
                        sessionProvisionResultMsg = element.Value;
                    }

                    if (element.Name.LocalName == "result-code")
                    {
                        sessionProvisionResultCode = element.Value;
                    }
                }

                // Target values, including port, are kept as raw strings with no conversion or
                // validation.
                var target = sessionProvisionResponse.Descendants("target").Elements();
                foreach (var element in target)
                {
                    if (element.Name.LocalName == "ip-address")
                    {
                        sessionProvisionTargetIpAddress = element.Value;
                    }

                    if (element.Name.LocalName == "hostname")
                    {
                        sessionProvisionTargetHostName = element.Value;
                    }

                    if (element.Name.LocalName == "sni")
                    {
                        sessionProvisionTargetSni = element.Value;
                    }

                    if (element.Name.LocalName == "port")
                    {
                        sessionProvisionTargetPort = element.Value;
                    }

                    if (element.Name.LocalName == "session-id")
                    {
                        sessionProvisionTargetSessionId = element.Value;
                    }

                    if (element.Name.LocalName == "connect-tag")
                    {
                        sessionProvisionTargetConnectTag = element.Value;
                    }
                }
                return new BrokerProvisionSessionResponse(
                    sessionProvisionId,
                    sessionProvisionResultCode,
                    sessionProvisionResultMsg,
                    sessionProvisionTargetIpAddress,
                    ipVersion,
                    sessionProvisionTargetHostName,
                    sessionProvisionTargetSni,
                    sessionProvisionTargetPort,
                    sessionProvisionTargetSessionId,
                    sessionProvisionTargetConnectTag);
            }
            catch (WorkspacesClientException)
            {
                // Rethrows the server-error exception unchanged so the general catch below does
                // not rewrap it as an invalid-response error.
                throw;
            }
            catch (Exception exc)
            {
                // Logs the reply as far as it was processed, which is the newline-stripped text
                // once Replace has run, at Debug level, while only the exception message goes to
                // Error.
                Log.Debug($"Session Provision Response: {webResponse}");
                Log.Error($"SessionProvision Error: {exc.Message}");
                throw new WorkspacesClientException(exc, ErrorCode.PcoipSessionProvisionInvalidServerResponse);
            }
        }
    }
}
