using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// In-session work that needs the broker: a dropped WSP session is re-allocated for the same
    /// resource and rebuilt with the reconnect token the host handed out, so no credentials are
    /// asked for again.
    /// </summary>
    public class InSessionInteractor
    {
        private readonly ISessionManager _sessionManager;
        private readonly IAllocateResourceInteractor _allocateResourceInteractor;

        public InSessionInteractor(ISessionManager sessionManager, IAllocateResourceInteractor allocateResourceInteractor)
        {
            _sessionManager = sessionManager;
            _allocateResourceInteractor = allocateResourceInteractor;
        }

        /// <summary>
        /// Throws NotAuthenticated when there is no authenticated session or the reconnect token is
        /// no longer valid, and OperationCanceledException when the user cancels.
        /// </summary>
        public async Task<PreparedHighlanderResource> AllocateResourceForReconnect(AutoReconnectState autoReconnectState, CancellationToken cancellationToken)
        {
            var session = _sessionManager.CurrentSession;
            var resource = session?.StreamableResource;
            if (session?.SuccessfulAuthentication == null || resource == null || autoReconnectState == null || !autoReconnectState.IsTokenValid())
            {
                throw new WorkspacesClientException(ErrorCode.NotAuthenticated);
            }

            var allocated = await _allocateResourceInteractor
                .AllocateResource(session, resource.ResourceId, resource.Protocol, resource.ResourceType, cancellationToken)
                .ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            if (allocated?.ResponseDto is not HighlanderAllocatedResource highlanderResource)
            {
                Log.Warning("Reconnect allocation did not return a WSP resource");
                return null;
            }

            return new PreparedHighlanderResource(highlanderResource, autoReconnectState.ReconnectToken);
        }
    }
}
