using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    /// <summary>
    /// Presenter input for the desktop information dialog.
    /// </summary>
    public interface IWorkspaceInfoPresenterInput : IPresenterInputBase
    {
    }
}
