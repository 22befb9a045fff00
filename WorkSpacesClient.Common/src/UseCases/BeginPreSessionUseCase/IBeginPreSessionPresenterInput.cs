using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase
{
    /// <summary>
    /// Presenter input for the registering page shown while the authentication methods are fetched.
    /// </summary>
    public interface IBeginPreSessionPresenterInput : IBaseTransitionPresenterInput
    {
    }
}
