using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Windows.UI;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Status page shown while the signed-in workspace is found and started; its cancel button stops
    /// that (the presenter then routes on), as on Linux.
    /// </summary>
    public class PrepareWorkspaceViewModel : BaseWorkspaceStatusViewModel<IPrepareWorkspacePresenterInput>, IPrepareWorkspacePresenterOutput
    {
        public PrepareWorkspaceViewModel()
        {
            SetCancelButton();
            CancelCommand = new RelayCommand(() => Presenter.CancelOperation());
        }

        public RelayCommand CancelCommand { get; }
    }
}
