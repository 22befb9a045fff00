using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.IsBetaUseCase
{
    /// <summary>
    /// Presenter input for the beta notice.
    /// </summary>
    public interface IIsBetaPresenterInput : IPresenterInputBase
    {
    }
}
