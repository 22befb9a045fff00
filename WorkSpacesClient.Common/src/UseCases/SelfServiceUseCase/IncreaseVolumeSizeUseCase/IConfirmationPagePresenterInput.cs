using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    /// <summary>
    /// Presenter input for the confirmation page.
    /// </summary>
    public interface IConfirmationPagePresenterInput : IPresenterInputBase
    {
    }
}
