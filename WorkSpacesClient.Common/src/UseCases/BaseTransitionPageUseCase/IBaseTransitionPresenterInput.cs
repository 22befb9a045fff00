using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase
{
    /// <summary>
    /// Presenter input of a waiting page; the page only starts its use case.
    /// </summary>
    public interface IBaseTransitionPresenterInput : IPresenterInputBase
    {
    }
}
