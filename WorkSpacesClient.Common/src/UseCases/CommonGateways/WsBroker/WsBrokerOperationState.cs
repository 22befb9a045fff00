/*
 * Eighteen workspace operational states. Each member's Display description holds the bare state
 * name without the WORKSPACE_OPERATIONAL_STATE_ prefix, so text lookups should use the description
 * rather than the member name.
 */
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker
{
    public enum WsBrokerOperationState
    {
        /// <summary>
        /// PENDING is first, so it is the default value of an uninitialised WsBrokerOperationState.
        /// </summary>
        [Display(Description = "PENDING")]
        WORKSPACE_OPERATIONAL_STATE_PENDING,

        [Display(Description = "AVAILABLE")]
        WORKSPACE_OPERATIONAL_STATE_AVAILABLE,

        [Display(Description = "IMPAIRED")]
        WORKSPACE_OPERATIONAL_STATE_IMPAIRED,

        [Display(Description = "UNHEALTHY")]
        WORKSPACE_OPERATIONAL_STATE_UNHEALTHY,

        [Display(Description = "REBOOTING")]
        WORKSPACE_OPERATIONAL_STATE_REBOOTING,

        [Display(Description = "STARTING")]
        WORKSPACE_OPERATIONAL_STATE_STARTING,

        [Display(Description = "REBUILDING")]
        WORKSPACE_OPERATIONAL_STATE_REBUILDING,

        [Display(Description = "MAINTENANCE")]
        WORKSPACE_OPERATIONAL_STATE_MAINTENANCE,

        /// <summary>
        /// The description keeps the ADMIN_ part, which tells it apart from the plain MAINTENANCE
        /// member above.
        /// </summary>
        [Display(Description = "ADMIN_MAINTENANCE")]
        WORKSPACE_OPERATIONAL_STATE_ADMIN_MAINTENANCE,

        [Display(Description = "TERMINATING")]
        WORKSPACE_OPERATIONAL_STATE_TERMINATING,

        [Display(Description = "TERMINATED")]
        WORKSPACE_OPERATIONAL_STATE_TERMINATED,

        [Display(Description = "SUSPENDED")]
        WORKSPACE_OPERATIONAL_STATE_SUSPENDED,

        [Display(Description = "UPDATING")]
        WORKSPACE_OPERATIONAL_STATE_UPDATING,

        [Display(Description = "STOPPING")]
        WORKSPACE_OPERATIONAL_STATE_STOPPING,

        [Display(Description = "STOPPED")]
        WORKSPACE_OPERATIONAL_STATE_STOPPED,

        [Display(Description = "ERROR")]
        WORKSPACE_OPERATIONAL_STATE_ERROR,

        /// <summary>
        /// Members have implicit ordinal values, so inserting a member above shifts the numeric
        /// value of every member below it.
        /// </summary>
        [Display(Description = "UNKNOWN")]
        WORKSPACE_OPERATIONAL_STATE_UNKNOWN,

        [Display(Description = "UNAVAILABLE")]
        WORKSPACE_OPERATIONAL_STATE_UNAVAILABLE
    }
}
