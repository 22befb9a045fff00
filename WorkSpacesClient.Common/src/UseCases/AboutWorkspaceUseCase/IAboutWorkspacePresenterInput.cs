using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase
{
    /// <summary>
    /// Presenter input for the about dialog.
    /// </summary>
    public interface IAboutWorkspacePresenterInput : IPresenterInputBase
    {
    }
}
