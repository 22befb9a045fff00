using WorkSpacesClient.Common.UseCases.ErrorDialogUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.UseCases.ErrorDialogUseCase
{
    /// <summary>
    /// A dialog with the title and message of one error, closed by its OK button.
    /// </summary>
    public class ErrorDialogViewModel : DialogViewModelBase<IErrorDialogPresenterInput>, IErrorDialogPresenterOutput
    {
        private ErrorDialogContext _context;

        public ErrorDialogViewModel()
        {
            OkCommand = new RelayCommand(CloseWindow);
        }

        public RelayCommand OkCommand { get; }

        public string Message => _context?.LocalizedErrorMessage;

        public override string DialogTitle => _context?.LocalizedErrorTitle;

        public void SetErrorContext(ErrorDialogContext context)
        {
            _context = context;
            DialogWindow?.SetTitle(DialogTitle);
            OnPropertyChanged(nameof(Message));
        }

        public void CloseWindow()
        {
            CloseDialog();
        }
    }

    /// <summary>
    /// The error dialog shown when a Teams screen share keeps the layout from changing.
    /// </summary>
    public class TeamsFullscreenErrorDialogViewModel : ErrorDialogViewModel
    {
    }
}
