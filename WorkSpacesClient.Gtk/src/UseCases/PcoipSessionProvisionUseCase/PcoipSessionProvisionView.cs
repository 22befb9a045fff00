using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Gtk.UseCases.BaseStatusUseCase;

namespace WorkSpacesClient.Gtk.UseCases.PcoipSessionProvisionUseCase
{
    /// <summary>
    /// Status page while a PCoIP session is provisioned; its cancel button stops the provisioning.
    /// </summary>
    public class PcoipSessionProvisionView : BaseWorkspaceStatusView<ISessionProvisionPresenterInput>, ISessionProvisionPresenterOutput
    {
        public PcoipSessionProvisionView()
        {
            OnCancel = () => Presenter.CancelOperation();
        }
    }
}
