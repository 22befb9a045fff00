using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    /// <summary>
    /// Presenter input for the WorkSpace information dialog.
    /// </summary>
    public interface IWorkspaceInfoPresenterInput : IPresenterInputBase
    {
    }
}
