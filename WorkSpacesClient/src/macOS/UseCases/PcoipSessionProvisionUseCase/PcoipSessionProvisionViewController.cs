using Foundation;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.macOS.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.macOS.UseCases.PcoipSessionProvisionUseCase
{
    /// <summary>
    /// Shown while the PCoIP session of the prepared workspace is provisioned.
    /// </summary>
    [Register("PcoipSessionProvisionViewController")]
    public class PcoipSessionProvisionViewController : BaseWorkspaceStatusViewController<ISessionProvisionPresenterInput>, ISessionProvisionPresenterOutput
    {
        protected override void OnCancel() => Presenter.CancelOperation();
    }
}
