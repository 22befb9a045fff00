/*
 * Translates the broker's operational state into the client's own workspace state through one
 * static switch. Several broker states collapse onto a single client state. Impaired and unhealthy
 * both become unhealthy, terminating and terminated both become terminated, and starting and
 * stopped both become resuming. The resulting values are the ones WorkspaceStateInfo switches on,
 * so this mapping decides which text is shown and which error, if any, CheckErrorState throws.
 */
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker;

namespace WorkSpacesClient.Common.Infrastructure
{
    public class WsBrokerOperationStateToWorkspaceStateMapper
    {
        public static WorkspaceState GetWorkspaceStateFromWsBrokerOperationalState(WsBrokerOperationState wsBrokerOperationalState)
        {
            // This is the default for broker values without a case. The explicit ERROR case below
            // gives the same result, so errors and unmatched values look alike to callers.
            var workspaceState = WorkspaceState.WORKSPACE_STATE_UNKNOWN;
            switch (wsBrokerOperationalState)
            {
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_PENDING:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_PENDING;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_AVAILABLE:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_HEALTHY;
                    break;
                // Impaired is not kept distinct from unhealthy, so both get the same unhealthy
                // title and message.
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_IMPAIRED:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_UNHEALTHY;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_UNHEALTHY:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_UNHEALTHY;
                    break;
                // Starting maps to resuming, so WorkspaceStateInfo shows the resuming text and
                // CheckErrorState lets it pass unless a generic-error action is pending.
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_STARTING:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_RESUMING;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_REBUILDING:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_REBUILDING;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_MAINTENANCE:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_MAINTENANCE;
                    break;
                // Admin maintenance keeps its own state, so CheckErrorState throws the
                // admin-maintenance error. WorkspaceStateInfo has no text for it and yields blank
                // strings.
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_ADMIN_MAINTENANCE:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_ADMIN_MAINTENANCE;
                    break;
                // A workspace that is still terminating is treated as already terminated, so
                // CheckErrorState throws the terminated error for it.
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_TERMINATING:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_TERMINATED;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_TERMINATED:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_TERMINATED;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_SUSPENDED:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_SUSPENDED;
                    break;
                // Stopping becomes suspending, not suspended. Only the broker's suspended value
                // yields the suspended state, which CheckErrorState rejects when no action is
                // pending.
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_STOPPING:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_SUSPENDING;
                    break;
                // Stopped maps to resuming rather than to the suspended state. As a result, a
                // stopped workspace does not raise the imaging error in CheckErrorState and shows
                // the resuming text instead.
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_STOPPED:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_RESUMING;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_REBOOTING:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_REBOOTING;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_UPDATING:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_UPDATING;
                    break;
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_UNAVAILABLE:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_UNAVAILABLE;
                    break;
                // ERROR becomes unknown. CheckErrorState reports that as unhealthy when no action
                // is pending.
                case WsBrokerOperationState.WORKSPACE_OPERATIONAL_STATE_ERROR:
                    workspaceState = WorkspaceState.WORKSPACE_STATE_UNKNOWN;
                    break;
            }
            return workspaceState;
        }
    }
}
