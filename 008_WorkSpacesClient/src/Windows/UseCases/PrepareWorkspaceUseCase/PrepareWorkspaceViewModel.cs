using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Status page shown while the signed-in workspace is found and started.
    /// </summary>
    public class PrepareWorkspaceViewModel : BaseWorkspaceStatusViewModel<IPrepareWorkspacePresenterInput>, IPrepareWorkspacePresenterOutput
    {
    }
}
