/*
 * Workspace lifecycle states and pending actions, each member carrying a Display attribute whose
 * Description holds its short text name. Values are implicit, counting from zero in declaration
 * order, so inserting or reordering members changes the numbers behind any stored or compared
 * value.
 */
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.Constants
{
    /// <summary>
    /// The unknown state comes first, so a default, unset value reads as WORKSPACE_STATE_UNKNOWN.
    /// </summary>
    public enum WorkspaceState
    {
        /// <summary>
        /// Descriptions drop the WORKSPACE_STATE_ prefix, e.g. WORKSPACE_STATE_HEALTHY is described
        /// as HEALTHY.
        /// </summary>
        [Display(Description = "UNKNOWN")]
        WORKSPACE_STATE_UNKNOWN,
        [Display(Description = "PENDING")]
        WORKSPACE_STATE_PENDING,
        [Display(Description = "HEALTHY")]
        WORKSPACE_STATE_HEALTHY,
        [Display(Description = "UNHEALTHY")]
        WORKSPACE_STATE_UNHEALTHY,
        [Display(Description = "SUSPENDED")]
        WORKSPACE_STATE_SUSPENDED,
        [Display(Description = "RESUMING")]
        WORKSPACE_STATE_RESUMING,
        [Display(Description = "SUSPENDING")]
        WORKSPACE_STATE_SUSPENDING,
        [Display(Description = "TERMINATED")]
        WORKSPACE_STATE_TERMINATED,
        [Display(Description = "UNAVAILABLE")]
        WORKSPACE_STATE_UNAVAILABLE,
        [Display(Description = "ADMIN_MAINTENANCE")] //Not publically used right now
        WORKSPACE_STATE_ADMIN_MAINTENANCE,
        [Display(Description = "MAINTENANCE")] //Not publically used right now
        WORKSPACE_STATE_MAINTENANCE,
        [Display(Description = "REBUILDING")] //Not publically used right now
        WORKSPACE_STATE_REBUILDING,
        [Display(Description = "REBOOTING")] //Not publically used right now
        WORKSPACE_STATE_REBOOTING,
        [Display(Description = "UPDATING")] //Not publically used right now
        WORKSPACE_STATE_UPDATING
    }

    /// <summary>
    /// NONE is zero, so a default value means no pending action; the other descriptions drop the
    /// WORKSPACE_PENDING_ACTION_ prefix.
    /// </summary>
    public enum WSPendingAction
    {
        [Display(Description = "NONE")]
        NONE,
        [Display(Description = "REBOOT")]
        WORKSPACE_PENDING_ACTION_REBOOT,
        [Display(Description = "CHANGE_COMPUTE_TYPE")]
        WORKSPACE_PENDING_ACTION_CHANGE_COMPUTE_TYPE,
        [Display(Description = "GENERIC_ERROR")]
        WORKSPACE_PENDING_ACTION_GENERIC_ERROR
    }
}
