/*
 * Declares the presenter input that asynchronously switches the workspace to a given RunningMode
 * value.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public interface ISwitchRunningModePresenterInput : IPresenterInputBase
    {
        Task SwitchRunningMode(RunningMode NewRunningMode);
    }
}
