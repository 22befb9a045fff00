/*
 * Shows add-in errors to the user: ShowError opens the shared error dialog through the injected
 * DialogService and, in its setup callback, hands the dialog's presenter an ErrorDialogContext
 * built from the error code plus the caller's title and message.
 */
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.ErrorDialogUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UseCases.ErrorDialogUseCase;

namespace WorkSpacesClient.Windows.UseCases.AddInsUseCase
{
    public class AddInRouter : IAddInRouter
    {
        private readonly DialogService _dialogService;

        public AddInRouter(DialogService dialogService)
        {
            _dialogService = dialogService;
        }

        public void ShowError(ErrorCode errorCode, string localizedErrorTitle, string localizedErrorMessage)
        {
            // The title and message must already be localized; nothing here looks them up or
            // translates them.
            _dialogService.ShowDialog<ErrorDialogViewModel, ErrorDialogPresenter, IErrorDialogPresenterInput, IErrorDialogPresenterOutput>(false,
                (vm, presenter) =>
                {
                    presenter.SetErrorContext(new ErrorDialogContext(errorCode, localizedErrorTitle, localizedErrorMessage));
                },
                false);
        }
    }
}
