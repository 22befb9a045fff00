/*
 * Turns a workspace state and pending action into user-facing text, and separately raises
 * exceptions for states that block a session. GetWorkspaceStateInfo gives the pending action
 * priority. Reboot, compute-type change and generic-error actions pick their own title and message
 * whatever the state is, and only with no pending action does the state choose the pair.
 * CheckErrorState returns no value: it either throws a WorkspacesClientException carrying an error
 * code or returns normally so the caller can continue. The two methods share no state.
 */
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Plain holder of a localized title and message pair. Both fields are public and writable
    /// after construction.
    /// </summary>
    public class WorkspaceStateInfo
    {
        public string Title;
        public string Message;

        public WorkspaceStateInfo(string title, string message)
        {
            this.Title = title;
            this.Message = message;
        }

        public static WorkspaceStateInfo GetWorkspaceStateInfo(WorkspaceState workSpacesState,
           WSPendingAction wsPendingAction, string resourceType)
        {
            // Empty strings are the result for any combination not matched below. Examples are no
            // pending action with a suspended, admin-maintenance or unknown state, or an unlisted
            // pending action. Callers then receive an object with blank text rather than null.
            string title = "", message = "";
            switch (wsPendingAction)
            {
                case WSPendingAction.WORKSPACE_PENDING_ACTION_REBOOT:
                    title = LocalizedStrings.TITLE_PRE_SESSION_REBOOT;
                    message = LocalizedStrings.TEXT_PRE_SESSION_REBOOT;
                    break;
                case WSPendingAction.WORKSPACE_PENDING_ACTION_CHANGE_COMPUTE_TYPE:
                    title = LocalizedStrings.TITLE_PRE_SESSION_CHANGE_COMPUTE_TYPE;
                    message = LocalizedStrings.TEXT_PRE_SESSION_CHANGE_COMPUTE_TYPE;
                    break;
                case WSPendingAction.WORKSPACE_PENDING_ACTION_GENERIC_ERROR:
                    title = LocalizedStrings.TITLE_PRE_SESSION_GENERIC_ERROR;
                    message = LocalizedStrings.TEXT_PRE_SESSION_GENERIC_ERROR;
                    break;
                case WSPendingAction.NONE:
                    switch (workSpacesState)
                    {
                        case WorkspaceState.WORKSPACE_STATE_HEALTHY:
                            title = LocalizedStrings.TITLE_PRE_SESSION_HEALTHY;
                            message = LocalizedStrings.TEXT_PRE_SESSION_HEALTHY;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_UNHEALTHY:
                            title = LocalizedStrings.TITLE_PRE_SESSION_UNHEALTHY_ERROR;
                            message = LocalizedStrings.TEXT_PRE_SESSION_UNHEALTHY_ERROR;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_RESUMING:
                            title = LocalizedStrings.TITLE_PRE_SESSION_RESUMING_ERROR;
                            message = LocalizedStrings.TEXT_PRE_SESSION_RESUMING_ERROR;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_SUSPENDING:
                            title = LocalizedStrings.TITLE_PRE_SESSION_SUSPENDING_ERROR;
                            message = LocalizedStrings.TEXT_PRE_SESSION_SUSPENDING_ERROR;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_MAINTENANCE:
                            title = LocalizedStrings.TITLE_PRE_SESSION_MAINTENANCE_ERROR;
                            message = LocalizedStrings.TEXT_PRE_SESSION_MAINTENANCE_ERROR;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_PENDING:
                            title = LocalizedStrings.TITLE_PRE_SESSION_PENDING_ERROR;
                            // Pools in the pending state reuse the resuming text. The comparison
                            // is against the enum member's name, so a resourceType of
                            // "WORKSPACE_POOL" matches. Any other string, including null or a
                            // different casing, falls back to the pending text.
                            message = (resourceType == DcvResourceType.WORKSPACE_POOL.ToString()) ? LocalizedStrings.TEXT_PRE_SESSION_RESUMING_ERROR : LocalizedStrings.TEXT_PRE_SESSION_PENDING_ERROR;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_TERMINATED:
                            title = LocalizedStrings.TITLE_PRE_SESSION_TERMINATED_ERROR;
                            message = LocalizedStrings.TEXT_PRE_SESSION_TERMINATED_ERROR;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_UNAVAILABLE:
                            title = LocalizedStrings.TITLE_PRE_SESSION_UNAVAILABLE_ERROR;
                            message = LocalizedStrings.TEXT_PRE_SESSION_UNAVAILABLE_ERROR;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_REBUILDING:
                            title = LocalizedStrings.TITLE_PRE_SESSION_REBUILD;
                            message = LocalizedStrings.TEXT_PRE_SESSION_REBUILD;
                            break;
                        // Uses the same reboot strings as a pending reboot action, so both paths
                        // show identical text.
                        case WorkspaceState.WORKSPACE_STATE_REBOOTING:
                            title = LocalizedStrings.TITLE_PRE_SESSION_REBOOT;
                            message = LocalizedStrings.TEXT_PRE_SESSION_REBOOT;
                            break;
                        case WorkspaceState.WORKSPACE_STATE_UPDATING:
                            title = LocalizedStrings.TITLE_PRE_SESSION_UPDATING;
                            message = LocalizedStrings.TEXT_PRE_SESSION_UPDATING;
                            break;
                    }
                    break;
            }
            return new WorkspaceStateInfo(title, message);
        }

        /// <summary>
        /// Checks the state first. The pending action only matters for the unknown state, the
        /// suspended state, and states without a case of their own.
        /// </summary>
        public static void CheckErrorState(WorkspaceState workspaceState, WSPendingAction wSPendingAction)
        {
            switch (workspaceState)
            {
                // Terminated, unavailable, maintenance and admin maintenance throw whatever the
                // pending action is.
                case WorkspaceState.WORKSPACE_STATE_TERMINATED:
                    throw new WorkspacesClientException(ErrorCode.GetResourceTerminatedError);
                case WorkspaceState.WORKSPACE_STATE_UNAVAILABLE:
                    throw new WorkspacesClientException(ErrorCode.GetResourceUnavailableError);
                case WorkspaceState.WORKSPACE_STATE_MAINTENANCE:
                    throw new WorkspacesClientException(ErrorCode.GetResourceMaintenanceError);
                case WorkspaceState.WORKSPACE_STATE_ADMIN_MAINTENANCE:
                    throw new WorkspacesClientException(ErrorCode.GetResourceAdminMaintenanceError);
                // An unknown state with no pending action is reported as unhealthy, and with a
                // generic-error action as the presession generic error. Any other action falls
                // through and returns without throwing.
                case WorkspaceState.WORKSPACE_STATE_UNKNOWN:
                    switch (wSPendingAction)
                    {
                        case WSPendingAction.NONE:
                            throw new WorkspacesClientException(ErrorCode.GetResourceUnhealthyError);
                        case WSPendingAction.WORKSPACE_PENDING_ACTION_GENERIC_ERROR:
                            throw new WorkspacesClientException(ErrorCode.PresessionGenericError);
                    }
                    break;
                // A suspended workspace only throws the imaging error when no action is pending.
                // Any pending action lets it pass.
                case WorkspaceState.WORKSPACE_STATE_SUSPENDED:
                    switch (wSPendingAction)
                    {
                        case WSPendingAction.NONE:
                            throw new WorkspacesClientException(ErrorCode.GetResourceImagingError);
                    }
                    break;
                // Every other state, such as healthy, pending or rebooting, passes unless a
                // generic-error action is pending.
                default:
                    switch (wSPendingAction)
                    {
                        case WSPendingAction.WORKSPACE_PENDING_ACTION_GENERIC_ERROR:
                            throw new WorkspacesClientException(ErrorCode.PresessionGenericError);
                    }
                    break;
            }
        }
    }
}
