using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Reconnect
{
    /// <summary>
    /// Presenter output for the page shown while a saved sign-in is resumed.
    /// </summary>
    public interface IReconnectPresenterOutput : IBaseTransitionPresenterOutput
    {
    }
}
