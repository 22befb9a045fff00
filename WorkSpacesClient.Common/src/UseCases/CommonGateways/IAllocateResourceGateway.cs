using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    /// <summary>
    /// Asks the broker to allocate a workspace or session resource. Endpoints are passed as a list
    /// of (url, endpoint type) pairs, so the implementation can try more than one address. The
    /// session id, auth token and expiry must come from the same authenticated session, or the
    /// broker call fails.
    /// </summary>
    public interface IAllocateResourceGateway
    {
        /// <summary>
        /// Allocate resource request.
        /// </summary>
        /// <param name="resourceId">could be a workspace id or a session id.</param>
        /// <param name="protocol">protocol type, PCoIP or Dcv.</param>
        /// <param name="resourceType">resource type, WORKSPACE or SESSION.</param>
        /// <param name="timezone">timezone from the current system.</param>
        /// <param name="sessionId">the current sessionId for this service call.</param>
        /// <param name="authToken">session authToken.</param>
        /// <param name="expiry">the current sessionId expiry time for this service call.</param>
        /// <param name="urls">the endpoint urls</param>
        /// <returns></returns>
        Task<BrokerAllocateResourceDto> AllocateResource(string resourceId, Entity.Protocols protocol, string resourceType, string timezone, string sessionId, string authToken, string expiry, List<(string, GenericEndpointType)> urls, SessionContext sessionContext, CancellationToken cancellationToken = default);
    }
}
