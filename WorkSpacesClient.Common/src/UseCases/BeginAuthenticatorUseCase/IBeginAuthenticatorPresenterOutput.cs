using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.BeginAuthenticatorUseCase
{
    /// <summary>
    /// Presenter output for the page shown while an authentication process given at startup begins.
    /// </summary>
    public interface IBeginAuthenticatorPresenterOutput : IBaseTransitionPresenterOutput
    {
    }
}
