using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate
{
    /// <summary>
    /// Presenter output for the page shown while the user is signed in again.
    /// </summary>
    public interface IReauthenticatePresenterOutput : IBaseTransitionPresenterOutput
    {
    }
}
