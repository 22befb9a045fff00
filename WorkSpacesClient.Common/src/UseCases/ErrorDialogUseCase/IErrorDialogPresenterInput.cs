using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.ErrorDialogUseCase
{
    /// <summary>
    /// Presenter input for the error dialog.
    /// </summary>
    public interface IErrorDialogPresenterInput : IPresenterInputBase
    {
    }
}
