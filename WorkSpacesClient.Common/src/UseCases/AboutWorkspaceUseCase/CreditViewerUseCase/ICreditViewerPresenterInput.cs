using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase.CreditViewerUseCase
{
    /// <summary>
    /// Presenter input for the credits page.
    /// </summary>
    public interface ICreditViewerPresenterInput : IPresenterInputBase
    {
    }
}
