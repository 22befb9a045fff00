using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase
{
    /// <summary>
    /// Presenter output for the registering page shown while the authentication methods are fetched.
    /// </summary>
    public interface IBeginPreSessionPresenterOutput : IBaseTransitionPresenterOutput
    {
    }
}
