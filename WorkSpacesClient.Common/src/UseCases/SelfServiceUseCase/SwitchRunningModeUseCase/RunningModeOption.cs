/*
 * Wraps one running mode as a selectable option. The display text comes from the enum's
 * description attribute, while the description and in-use flag come from the caller.
 */
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class RunningModeOption
    {
        public RunningMode RunningMode { get; set; }

        public bool IsInUse { get; set; }

        public string Display { get; set; }

        public string Description { get; set; }

        public RunningModeOption(RunningMode runningMode, string descripion, bool isInUse)
        {
            RunningMode = runningMode;
            Display = runningMode.GetDescriptionFromEnumValue();
            Description = descripion;
            IsInUse = isInUse;
        }

        /// <summary>
        /// Returns the enum member name rather than Display, so anything that falls back to
        /// ToString shows the identifier.
        /// </summary>
        public override string ToString()
        {
            return RunningMode.ToString();
        }
    }
}
