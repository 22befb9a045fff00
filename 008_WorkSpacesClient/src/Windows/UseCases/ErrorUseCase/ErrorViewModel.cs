using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.ErrorUseCase
{
    /// <summary>
    /// The error page: the presenter fills it from the error context.
    /// </summary>
    public class ErrorViewModel : BaseWorkspaceStatusViewModel<IErrorPresenterInput>, IErrorPresenterOutput
    {
        public ErrorUiContextDTO ErrorContext { get; private set; }

        public void SetErrorContext(ErrorUiContextDTO context)
        {
            ErrorContext = context;
            OnPropertyChanged(nameof(ErrorContext));
        }
    }
}
