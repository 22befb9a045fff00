/*
 * Declares the route to the transition page for a target RunningMode.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public interface ISwitchRunningModeRouter
    {
        void ShowTransitionPage(RunningMode newRunningMode);
    }
}
