/*
 * Opens the running-mode transition popup through PopupService once a switch has been requested.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Droid.Infrastructure;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModeRouter : ISwitchRunningModeRouter
    {
        private readonly PopupService _popupService;
        
        public SwitchRunningModeRouter(PopupService popupService)
        {
            _popupService = popupService;
        }

        public void ShowTransitionPage(RunningMode newRunningMode)
        {
            // The setup callback gives the same new mode to both the fragment and its presenter,
            // so the on-screen message and the presenter's work refer to the same target mode.
            _popupService.ShowPopup<SwitchRunningModeTransitionFragment, SwitchRunningModeTransitionPresenter,
                ISwitchRunningModeTransitionPresenterInput, ISwitchRunningModeTransitionPresenterOutput>(
                (fragment, presenter) =>
                {
                    fragment.SetNewRunningMode(newRunningMode);
                    presenter.SetNewRunningMode(newRunningMode);
                });
        }
    }
}
