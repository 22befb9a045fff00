using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UI;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.ErrorUseCase
{
    /// <summary>
    /// The error page: title, message and the way on that the error context offers (back to sign-in,
    /// the context's refresh action instead of reconnect and cancel, else reconnect, else change
    /// registration), as the Linux error page chooses them.
    /// </summary>
    public class ErrorViewModel : BaseWorkspaceStatusViewModel<IErrorPresenterInput>, IErrorPresenterOutput
    {
        private bool _isRefreshButtonVisible;

        public ErrorUiContextDTO ErrorContext { get; private set; }
        public RelayCommand RefreshCommand { get; private set; }
        public bool IsRefreshButtonVisible { get => _isRefreshButtonVisible; set => SetProperty(ref _isRefreshButtonVisible, value); }

        public void SetErrorContext(ErrorUiContextDTO context)
        {
            ErrorContext = context;
            OnPropertyChanged(nameof(ErrorContext));
            SetTitle(context.ErrorTitle);
            SetMessage(context.LocalizedErrorDescription);
            ShowErrorIcon();
            if (context.ShouldShowBackToLogin)
            {
                SetLoginLink();
            }
            HideActionButton();
            if (context.ActionButtonType == ButtonType.REFRESH)
            {
                RefreshCommand = new RelayCommand(() => context.ButtonAction?.Invoke());
                OnPropertyChanged(nameof(RefreshCommand));
                IsRefreshButtonVisible = true;
            }
            else if (context.ActionButtonType == ButtonType.None && context.ShouldShowReconnectButton)
            {
                SetReconnectButton();
            }
            IsChangeRegistrationLinkVisible = context.ShouldShowChangeRegistrationButton;
        }
    }
}
