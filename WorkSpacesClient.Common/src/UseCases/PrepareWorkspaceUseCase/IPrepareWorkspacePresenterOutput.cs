using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Presenter output for the screen shown while a desktop is being prepared.
    /// </summary>
    public interface IPrepareWorkspacePresenterOutput : IBaseWorkspaceStatusPresenterOutput
    {
    }
}
