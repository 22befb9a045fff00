using System;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    /// <summary>
    /// Allocates resources and reports state updates while doing so.
    /// </summary>
    public interface IAllocateResourceInteractor
    {
        /// <summary>
        /// Raised with state changes during allocation; it may have no subscribers.
        /// </summary>
        event EventHandler<WorkspaceStateInfo>? WorkspaceStatusUpdate;

        /// <summary>
        /// Call the allocate services to allocate a new session or change the state of a session.
        /// </summary>
        /// <param name="session">The current session.</param>
        /// <param name="resourceId">The resourceId. could be a workspace id or a session id.</param>
        /// <param name="protocol">The workspace protocol.</param>
        /// <param name="resourceType">The session type, WORKPSACES or SESSIONS.</param>
        /// <returns>Allocate services result info.</returns>
        Task<BrokerAllocateResourceDto> AllocateResource(Session session, string resourceId, Protocols protocol, string resourceType, CancellationToken cancellationToken = default);
    }
}
