using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Reconnect
{
    /// <summary>
    /// Presenter input for the page shown while a saved sign-in is resumed.
    /// </summary>
    public interface IReconnectPresenterInput : IBaseTransitionPresenterInput
    {
    }
}
