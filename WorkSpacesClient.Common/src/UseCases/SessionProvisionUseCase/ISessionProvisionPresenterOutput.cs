using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.SessionProvisionUseCase
{
    /// <summary>
    /// Presenter output for the screen shown while the streaming session is provisioned.
    /// </summary>
    public interface ISessionProvisionPresenterOutput : IBaseWorkspaceStatusPresenterOutput
    {
    }
}
