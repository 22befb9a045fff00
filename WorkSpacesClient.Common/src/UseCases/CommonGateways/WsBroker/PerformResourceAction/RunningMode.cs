/*
 * Two running modes; each Display attribute carries a camel-case text form that differs from the
 * member name.
 */
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction
{
    public enum RunningMode
    {
        [Display(Description = "AlwaysOn")]
        ALWAYS_ON,
        [Display(Description = "AutoStop")]
        AUTO_STOP,
    }
}
