using Foundation;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.macOS.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.macOS.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Shown while the user's workspace is found, started and readied for streaming.
    /// </summary>
    [Register("PrepareWorkspaceViewController")]
    public class PrepareWorkspaceViewController : BaseWorkspaceStatusViewController<IPrepareWorkspacePresenterInput>, IPrepareWorkspacePresenterOutput
    {
        protected override void OnCancel() => Presenter.CancelOperation();
    }
}
