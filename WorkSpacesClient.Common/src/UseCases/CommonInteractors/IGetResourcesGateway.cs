using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    /// <summary>
    /// Lists workspaces and sessions for the user.
    /// </summary>
    public interface IGetResourcesGateway
    {
        /// <summary>
        /// Get the available resources for both Workpsaces & Sessions
        /// </summary>
        /// <param name="sessionId">The sessionId of the current active session</param>
        /// <param name="authToken">The session's authToken</param>
        /// <param name="expiry">The session expiration</param>
        /// <param name="username">The client's username</param>
        /// <param name="url">The wsbroker url</param>
        /// <param name="cancellationToken">The CancellationToken. Forwarded from the highest calling method.</param>
        /// <returns>The DTO of two SegregatedListDto of Workspaces and Sessions. Separate API calls under the hood.</returns>
        Task<BrokerGetResourceListDto> GetResources(string sessionId, string authToken, string expiry,
            string username, List<(string, GenericEndpointType)> url, SessionContext sessionContext, CancellationToken cancellationToken = default);
    }
}
