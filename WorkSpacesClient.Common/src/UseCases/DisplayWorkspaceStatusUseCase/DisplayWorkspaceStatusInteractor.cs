/*
 * Polls the current workspace resource at a fixed interval and raises a state-changed event on the
 * main thread after each successful poll. Polling ends when the workspace is healthy with no
 * pending action, when StopPolling clears the shared flag, or when an error is rethrown. Each pass
 * first refreshes resources through the resource manager. Poll then reads the first resource
 * returned for the current session and maps its state and first pending action into event args. A
 * missing resource during a rebuild is the only error that is waited out and retried.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase
{
    public class DisplayWorkspaceStatusInteractor : BaseWorkspaceStatusInteractor, IDisplayWorkspaceStatusInteractor
    {
        private readonly IGetResourcesInteractor _getResourcesInteractor;
        private readonly IWindowManager _windowManager;
        private readonly IResourceManager _resourceManager;
        /// <summary>
        /// Delay between passes in milliseconds, which is 15 seconds; it is cast to int for
        /// Task.Delay.
        /// </summary>
        private const double ResourcePollWaitTimeOut = 15000d;

        public event EventHandler<WorkspaceStateChangedEventArgs> WorkspaceStateChanged;
        /// <summary>
        /// Loop flag shared with StopPolling; nothing here sets it back to true, so once it is
        /// cleared, a later StartResourePolling call on the same instance returns without polling.
        /// </summary>
        private bool _shouldKeepPolling = true;

        public DisplayWorkspaceStatusInteractor(
            IGetResourcesInteractor getResourcesInteractor,
            ISessionManager sessionManager,
            IWindowManager windowManager,
            IResourceManager resourceManager,
            ISettingsInteractor settingsInteractor)
            : base(sessionManager, settingsInteractor)
        {
            _getResourcesInteractor = getResourcesInteractor;
            _windowManager = windowManager;
            _resourceManager = resourceManager;
        }
        public void StopPolling()
        {
            // Takes effect only when the loop next checks its condition, so a refresh, poll or
            // delay already under way still finishes, and the event can still fire once more for
            // that pass.
            _shouldKeepPolling = false;
        }
        public async Task StartResourePolling(Constants.Constants.SelfService.Action sourceAction)
        {
            while (_shouldKeepPolling)
            {
                // Runs at the top of every pass, including passes reached through the continue in
                // the rebuild retry below.
                await _resourceManager.UpdateResourceAsync().ConfigureAwait(false);
                var args = new WorkspaceStateChangedEventArgs();

                try
                {
                    args = await Poll();

                    // Runs before the event is raised, so a WorkspacesClientException from the
                    // poll or from this check skips the event for this pass.
                    WorkspaceStateInfo.CheckErrorState(args.State, args.WSPendingAction);
                }
                catch (WorkspacesClientException ex)
                {
                    // Only this case is retried. For example, a rebuild started before the
                    // workspace exists waits 15 seconds and loops again without raising an event.
                    // Any other error, or the same error for another action, is rethrown and ends
                    // polling.
                    if (ex.ErrorCode.Equals(ErrorCode.GetResourceNoResourceFound) && (sourceAction.Equals(Constants.Constants.SelfService.Action.Rebuild)))
                    {
                        //The launch was just for the doc. This polling for the wsp status. Once the resource
                        //is avaiable, the resource can be rebuilt.
                        await Task.Delay((int)ResourcePollWaitTimeOut);
                        continue;
                    }

                    throw ex;
                }

                // Marshalled to the main thread because the earlier await uses
                // ConfigureAwait(false), so this code may be running on another thread.
                _windowManager.ExecuteOnMainThread(() =>
                {
                    OnWorkspaceStateChanged(args);
                });

                // A HEALTHY state that still has a pending action keeps polling after the delay,
                // and so does any state other than HEALTHY.
                if (args.State.Equals(WorkspaceState.WORKSPACE_STATE_HEALTHY))
                {
                    if (args.WSPendingAction.Equals(WSPendingAction.NONE))
                    {
                        break;
                    }
                }

                await Task.Delay((int)ResourcePollWaitTimeOut);
            }
        }

        private async Task<WorkspaceStateChangedEventArgs> Poll()
        {
            // NotAuthenticated is not the retried error code, so polling without a logged-in
            // session ends StartResourePolling with this exception.
            if (_sessionManager.CurrentSession == null || _sessionManager.CurrentSession.SuccessfulAuthentication == null)
            {
                throw new WorkspacesClientException(ErrorCode.NotAuthenticated);
            }

            var args = new WorkspaceStateChangedEventArgs();
            // Only the first resource in the response is examined.
            var currentRessource = (await _getResourcesInteractor.GetResources(_sessionManager.CurrentSession).ConfigureAwait(false)).Response.FirstOrDefault();
            args.State = currentRessource.WorkspaceState;

            if (!currentRessource.PendingActions.IsNullOrEmpty())
            {
                // Only the first pending action is used; its description text is mapped to the
                // enum value.
                args.WSPendingAction = EnumExtensions.GetValueFromDescriptionWithDefault<WSPendingAction>(currentRessource.PendingActions.FirstOrDefault());
            }
            else
            {
                // A null or empty pending-action list maps to NONE, which is what lets the healthy
                // exit test in StartResourePolling succeed.
                args.WSPendingAction = WSPendingAction.NONE;
            }

            return args;
        }

        private void OnWorkspaceStateChanged(WorkspaceStateChangedEventArgs e)
        {
            // With no subscribers, the null-conditional invoke raises nothing.
            WorkspaceStateChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Event payload that carries one poll's workspace state and its pending action.
    /// </summary>
    public class WorkspaceStateChangedEventArgs : EventArgs
    {
        public WorkspaceState State { get; set; }

        public WSPendingAction WSPendingAction { get; set; }
    }
}
