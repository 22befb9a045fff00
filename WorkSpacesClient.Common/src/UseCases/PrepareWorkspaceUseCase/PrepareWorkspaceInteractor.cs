using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.Utils;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Waits for the assigned desktop, checks its state, reports progress through
    /// WorkspaceStateUpdate and then allocates it for streaming. It also builds the streaming
    /// resource and clears cached credentials when RememberMe is off.
    /// </summary>
    public class PrepareWorkspaceInteractor : BaseWorkspaceStatusUseCase.BaseWorkspaceStatusInteractor
    {
        private readonly IResourceManager _resourceManager;
        private readonly IAllocateResourceInteractor _allocateResourceInteractor;
        private IWorkSpacesStatusTracker _workspaceStatusTracker;

        public event EventHandler<WorkspaceStateInfo> WorkspaceStateUpdate;

        public PrepareWorkspaceInteractor(ISessionManager sessionManager,
            IResourceManager resourceManager,
            IAllocateResourceInteractor allocateResourceInteractor,
            ISettingsInteractor settingsInteractor,
            IWorkSpacesStatusTracker tracker) : base(sessionManager, settingsInteractor)
        {
            _resourceManager = resourceManager;
            _allocateResourceInteractor = allocateResourceInteractor;
            // Allocation progress is forwarded through this class's own event, so the presenter
            // only needs to subscribe here.
            _allocateResourceInteractor.WorkspaceStatusUpdate += UpdateWorkspaceStatus;
            _workspaceStatusTracker = tracker;
        }

        public void UpdateWorkspaceStatus(object sender, WorkspaceStateInfo args)
        {
            NotifyWorkspaceState(args);
        }

        protected virtual void NotifyWorkspaceState(WorkspaceStateInfo e)
        {
            WorkspaceStateUpdate?.Invoke(this, e);
        }

        public async Task<BrokerAllocateResourceResponseDto> BeginPrepareWorkspace(CancellationToken cancellationToken)
        {
            // The session is updated from this resource below. Because the context is resumed,
            // those updates run on the original context.
            var resource = await _resourceManager.GetResourceAsync(cancellationToken).ConfigureAwait(true);
            Log.Debug($"Received resource, Protocol: {$"{resource.Protocol}".SanitizeHighlander()}");
            // We found a resource, update the session manager
            _sessionManager.CurrentSession.ResourceAvailable(resource);

            // The tracker is seeded before the error check so the catch below can emit metrics
            // that include the initial state.
            _workspaceStatusTracker.SetIntialState(resource.WorkspaceState);

            try
            {
                // Only the first pending action is considered. An empty list still goes through
                // the defaulting conversion rather than being skipped.
                WorkspaceStateInfo.CheckErrorState(resource.WorkspaceState, resource.PendingActions.FirstOrDefault().GetValueFromDescriptionWithDefault<WSPendingAction>());
            }
            catch (WorkspacesClientException)
            {
                // Emit Metrics before throwing exception
                await _workspaceStatusTracker.EmitStateMetrics().ConfigureAwait(false);

                // The rethrow keeps the original error code so the presenter can route on it, for
                // example to fallback login or an error page.
                throw;
            }

            // Recheck the state since we might have been waiting on the
            // resource for a while, which means that the state might
            // have updated
            var workspaceState = WorkspaceStateInfo.GetWorkspaceStateInfo(resource.WorkspaceState, resource.PendingActions.FirstOrDefault().GetValueFromDescriptionWithDefault<WSPendingAction>(), resource.ResourceType);

            // Listeners get the rechecked state before allocation starts, so the title and message
            // show the latest state while allocation runs.
            NotifyWorkspaceState(workspaceState);

            return await PrepareResourceForStreaming(resource.ResourceId, resource.Protocol, resource.ResourceType, cancellationToken);
        }

        /// <summary>
        /// Throws NotAuthenticated when the session has no successful authentication. Returns only
        /// the response part of the allocation result.
        /// </summary>
        public async Task<BrokerAllocateResourceResponseDto> PrepareResourceForStreaming(string resourceId, Entity.Protocols protocol, string resourceType, CancellationToken cancellationToken)
        {
            // Cannot proceed if we are not authenticated
            if (_sessionManager.CurrentSession.SuccessfulAuthentication == null)
            {
                Log.Error("Skipping PerformResourceActionConnect. Not authenticated.");
                throw new WorkspacesClientException(ErrorCode.NotAuthenticated);
            }
            var chunk = await _allocateResourceInteractor.AllocateResource(_sessionManager.CurrentSession, resourceId, protocol, resourceType, cancellationToken);
            return chunk.ResponseDto;
        }

        /// <summary>
        /// Builds the streaming resource from the current credentials, or from the cached
        /// WspResource when one exists, and stores it back on the session. Throws NotAuthenticated
        /// when there is no successful authentication.
        /// </summary>
        public PreparedHighlanderResource MapToHighlanderResource(HighlanderAllocatedResource allocatedResource)
        {
            var currentSession = _sessionManager.CurrentSession;

            if (currentSession.SuccessfulAuthentication == null)
            {
                throw new WorkspacesClientException(ErrorCode.NotAuthenticated);
            }

            var rememberMe = _settingsInteractor.IsRememberMeEnabled();
            PreparedHighlanderResource resource = null;

            if (currentSession.WspResource == null)
            {
                // This scenario happens when 1. user's have either Legacy WSP or SmartCard with RememberMe enabled, 2. Users with CleanWsp.
                resource = new PreparedHighlanderResource(allocatedResource, currentSession.SuccessfulAuthentication.DomainName, currentSession.SuccessfulAuthentication.Username, currentSession.SuccessfulAuthentication.Password, rememberMe, currentSession.SuccessfulAuthentication.ExpiresAtString);
            }
            else
            {
                // Scenario 2 is super important part.
                // WSP Clean performs 2 API calls to fetch Resources and Allocate. If user changes the password between
                // the call, we would have calculated and encrypted the Hash before the password change.
                // This would cause an Authorization error and alot of confusion. Instead use the cached WSPResource.
                resource = new PreparedHighlanderResource(currentSession.WspResource, allocatedResource);
            }


            // The resource is written back in both branches, so the next call takes the cached
            // path.
            currentSession.SetWspResource(resource, rememberMe);
            return resource;
        }

        /// <summary>
        /// The username and smart-card certificate are kept while both nulled fields are cleared.
        /// Nothing changes when RememberMe is enabled.
        /// </summary>
        public void ClearPassword()
        {
            // If user didn't select remember me, clear the user details
            if (!_settingsInteractor.IsRememberMeEnabled())
            {
                _sessionManager.CurrentSession.AddUserDetailsCache(_sessionManager.CurrentSession.CachedUsername, null, null, _sessionManager.CurrentSession.CachedSmartCardCertificate);
            }
        }

    }
}
