using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Windows.UI;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.PcoipSessionProvisionUseCase
{
    /// <summary>
    /// Status page while a PCoIP session is provisioned; its cancel button stops the provisioning.
    /// </summary>
    public class PcoipSessionProvisionViewModel : BaseWorkspaceStatusViewModel<ISessionProvisionPresenterInput>, ISessionProvisionPresenterOutput
    {
        public PcoipSessionProvisionViewModel()
        {
            CancelCommand = new RelayCommand(() => Presenter.CancelOperation());
        }

        public RelayCommand CancelCommand { get; }
    }
}
