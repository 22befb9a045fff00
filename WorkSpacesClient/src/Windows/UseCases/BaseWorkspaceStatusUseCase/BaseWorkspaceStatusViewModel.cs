/*
 * Holds the state of a status page for WPF binding: title, message, user name, registration code
 * and the flags that show or hide the error icon, progress, buttons and links. The presenter fills
 * it through the Set and Show methods of its output interface. The page's commands send the user's
 * choice back to the presenter. A Set method only turns an element on, and the Hide methods turn
 * elements off again.
 */
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase
{
    /// <summary>
    /// A status page: a title and message about the workspace, and the links and buttons the
    /// presenter turns on, each of which hands the choice back to the presenter.
    /// </summary>
    public class BaseWorkspaceStatusViewModel<TPresenterInput> : WindowsViewModelBase<TPresenterInput>, IBaseWorkspaceStatusPresenterOutput
        where TPresenterInput : class, IBaseWorkspaceStatusPresenterInput
    {
        /// <summary>
        /// Backing fields for the bound properties; SetProperty stores a value and raises
        /// PropertyChanged only when it differs from the stored one.
        /// </summary>
        private string _title;
        private string _message;
        private string _username;
        private string _registrationCode;
        private bool _isErrorIconVisible;
        private bool _isProgressVisible;
        private bool _isReconnectButtonVisible;
        private bool _isCancelButtonVisible;
        private bool _isChangeRegistrationLinkVisible;
        private bool _isLoginLinkVisible;

        /// <summary>
        /// Each command reads Presenter when it runs, so the commands work only after SetPresenter
        /// and before disposal clears Presenter.
        /// </summary>
        public BaseWorkspaceStatusViewModel()
        {
            ReconnectCommand = new RelayCommand(() => Presenter.NavigateToReconnectUseCase());
            LoginCommand = new RelayCommand(() => Presenter.NavigateToBeginPreSessionUseCase());
            ChangeRegistrationCommand = new RelayCommand(() => Presenter.NavigateToRegistrationUseCase());
        }

        public RelayCommand ReconnectCommand { get; }
        public RelayCommand LoginCommand { get; }
        public RelayCommand ChangeRegistrationCommand { get; }

        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public string Message { get => _message; set => SetProperty(ref _message, value); }
        public string Username { get => _username; set => SetProperty(ref _username, value); }
        public string RegistrationCode { get => _registrationCode; set => SetProperty(ref _registrationCode, value); }
        public bool IsErrorIconVisible { get => _isErrorIconVisible; set => SetProperty(ref _isErrorIconVisible, value); }
        public bool IsProgressVisible { get => _isProgressVisible; set => SetProperty(ref _isProgressVisible, value); }
        public bool IsReconnectButtonVisible { get => _isReconnectButtonVisible; set => SetProperty(ref _isReconnectButtonVisible, value); }
        public bool IsCancelButtonVisible { get => _isCancelButtonVisible; set => SetProperty(ref _isCancelButtonVisible, value); }
        public bool IsChangeRegistrationLinkVisible { get => _isChangeRegistrationLinkVisible; set => SetProperty(ref _isChangeRegistrationLinkVisible, value); }
        public bool IsLoginLinkVisible { get => _isLoginLinkVisible; set => SetProperty(ref _isLoginLinkVisible, value); }
        /// <summary>
        /// These two have private setters that raise no change, so SetWsAssets notifies for them
        /// itself.
        /// </summary>
        public PlatformWsAssetsDto PlatformAssets { get; private set; }
        public ClientBrandingDto CobrandingAssets { get; private set; }

        public void SetMessage(string message) => Message = message;
        public void SetTitle(string title) => Title = title;
        public void ShowErrorIcon() => IsErrorIconVisible = true;
        public void SetUsername(string username) => Username = username;
        public void SetRegistrationCode(string registrationCode) => RegistrationCode = registrationCode;
        /// <summary>
        /// Each of these turns its element on and never off; HideActionButton and
        /// HideActionButtonsAndLinks clear them.
        /// </summary>
        public void SetReconnectButton() => IsReconnectButtonVisible = true;
        public void SetChangeRegistrationLink() => IsChangeRegistrationLinkVisible = true;
        public void SetLoginLink() => IsLoginLinkVisible = true;
        public void SetCancelButton() => IsCancelButtonVisible = true;

        /// <summary>
        /// Clears both buttons and both links; the progress bar, error icon, title and message keep
        /// their state.
        /// </summary>
        public void HideActionButtonsAndLinks()
        {
            HideActionButton();
            IsChangeRegistrationLinkVisible = false;
            IsLoginLinkVisible = false;
        }

        public void HideActionButton()
        {
            IsReconnectButtonVisible = false;
            IsCancelButtonVisible = false;
        }

        /// <summary>
        /// Fills user name and registration code and shows progress in one step.
        /// </summary>
        public void StartProgressBar(string username, string registrationcode)
        {
            Username = username;
            RegistrationCode = registrationcode;
            IsProgressVisible = true;
        }

        public void SetWsAssets(PlatformWsAssetsDto platformAssets, ClientBrandingDto cobrandingDto)
        {
            PlatformAssets = platformAssets;
            CobrandingAssets = cobrandingDto;
            OnPropertyChanged(nameof(PlatformAssets));
            OnPropertyChanged(nameof(CobrandingAssets));
        }

        /// <summary>
        /// Builds on the error without retry and adds the reconnect button. For example, after
        /// StartProgressBar the result is: progress hidden, error icon shown, the message set and
        /// Reconnect visible.
        /// </summary>
        public void ShowErrorWithRetry(string localizedMessage)
        {
            ShowErrorWithoutRetry(localizedMessage);
            IsReconnectButtonVisible = true;
        }

        /// <summary>
        /// Hides progress, shows the error icon and replaces the message; the title and any buttons
        /// or links already shown stay as they are.
        /// </summary>
        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            IsProgressVisible = false;
            IsErrorIconVisible = true;
            Message = localizedMessage;
        }
    }
}
