using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.ErrorUseCase
{
    /// <summary>
    /// Presenter input for the error page; its links lead back to sign-in, registration or reconnect.
    /// </summary>
    public interface IErrorPresenterInput : IBaseWorkspaceStatusPresenterInput, IPresenterInputBase
    {
    }
}
