/*
 * Declares the transition page presenter input, which adds one call to cancel polling.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public interface ISwitchRunningModeTransitionPresenterInput : IPresenterInputBase
    {
        void CancelPolling();
    }
}
