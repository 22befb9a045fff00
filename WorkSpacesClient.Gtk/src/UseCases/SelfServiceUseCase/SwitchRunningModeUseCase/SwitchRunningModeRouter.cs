/*
 * Opens the modal dialog that shows a running-mode switch through the GTK dialog service.
 * ShowTransitionPage hands the target mode to both the transition view and its presenter in the
 * dialog's startup action.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    internal class SwitchRunningModeRouter : ISwitchRunningModeRouter
    {
        private readonly GtkDialogService _dialogService;

        public SwitchRunningModeRouter(GtkDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        public void ShowTransitionPage(RunningMode newRunningMode)
        {
            _dialogService.ShowDialog<SwitchRunningModeTransitionView, SwitchRunningModeTransitionPresenter, ISwitchRunningModeTransitionPresenterInput, ISwitchRunningModeTransitionPresenterOutput>(startupAction: ((vc, p) =>
            {
                // The view needs the mode to word its "switching to" message. The presenter is
                // given the same value so both halves share one target mode.
                vc.SetNewRunningMode(newRunningMode);
                p.SetNewRunningMode(newRunningMode);
            }));
        }
    }
}
