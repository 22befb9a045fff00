/*
 * Requests provisioning of a target session from the caller's session, timezone, sni, IP address,
 * version and port, and an auth blob; the request can be cancelled.
 */
using WorkSpacesClient.Common.Entity;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public interface ISessionProvisionGateway
    {
        Task<BrokerProvisionSessionResponse> ProvisionSession(string sessionId, string targetSessionId, string timezone, string sni, string ipAddress, string ipVersion, int port, string authBlob, CancellationToken cancellationToken);
    }
}
