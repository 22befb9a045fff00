/*
 * View model for the registration screen, acting as the presenter's output: the presenter pushes
 * saved registration codes, branding assets, banner visibility and errors into it, and it exposes
 * bindable properties and commands for the view. Typing in the input or picking a saved entry
 * updates RegistrationInputText and SelectedItem, which clear stale errors and recompute the
 * Register button text. Clicking Register submits either the selected entry's RegCode or the raw
 * typed text through the presenter. The update banners grow or shrink the main window by a fixed
 * height, with a shared flag so the extra height is applied at most once. A language change
 * re-derives every localized string.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UI;
using WorkSpacesClient.Windows.Utils;

namespace WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

public class RegistrationViewModel : WindowsViewModelBase<IRegistrationPresenterInput>,
    IRegistrationPresenterOutput
{
    /// <summary>
    /// Tracks a Register click: Started disables the Register command through
    /// _isRegisterButtonEnabled, and ShowErrorWithRetry sets it back to NotStarted.
    /// </summary>
    private enum RegistrationState
    {
        NotStarted,
        Started,
        Completed,
    }

    private readonly IDevice _device;

    private ObservableCollection<RegistrationCodeDescriptor> _registrationData;
    private RegistrationCodeDescriptor _selectedItem;

    private string _logoPath;
    private string _errorText;
    private string _registerButtonText;
    private string _introText;
    private string _registrationInputText;
    private string _primaryLabel;
    private string _secondaryLabel;
    private string _releaseNotesButtonText;
    private bool _isClientUpdateBannerVisible;

    private string _usbPrimaryLabel;
    private string _usbSecondaryLabel;
    private string _usbUpdateButtonText;
    private bool _isUsbUpdateBannerVisible;
    /// <summary>
    /// True while the main window carries the extra banner height; both banners share this one
    /// flag.
    /// </summary>
    private bool _hasAdjustedWindowHeight;
    private Visibility _aliasIntroTextVisibility;
    private Visibility _errorTextVisibility;
    private Visibility _placeHolderVisibility;
    private RegistrationState registrationState;

    /// <summary>
    /// File name looked up under the app's Assets folder when customization-service branding
    /// supplies no Windows logo URL.
    /// </summary>
    private const string DEFAULT_LOGO_NAME = "workspaces-branded-logo-desktop@1x.png";
    private const string WINDOWS_RELNOTES_LINK = "https://docs.vendor.example/workspaces/userguide/windows-client.html#windows-release-notes";

    public event PropertyChangedEventHandler PropertyChanged;

    public ICommand RegisterCommand { get; private set; }

    public ICommand DropDownClosedCommand { get; private set; }

    public ICommand DismissBannerCommand { get; private set; }
    public ICommand DismissUsbBannerCommand { get; private set; }

    /// <summary>
    /// Each read builds a new command that opens the release notes link through the shell on
    /// Windows; any failure is logged and not rethrown.
    /// </summary>
    public static ICommand OpenReleaseNotesCommand
    {
        get
        {
            return new RelayCommand(() =>
            {
                try
                {
                    if (OperatingSystem.IsWindows())
                    {
                        Process.Start(new ProcessStartInfo { FileName = WINDOWS_RELNOTES_LINK, UseShellExecute = true });
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Unable to open release notes link due to: {0}", e.Message);
                }
            });
        }
    }
    /// <summary>
    /// Each read returns a new command; an exception from installing the USB driver is logged and
    /// swallowed.
    /// </summary>
    public static ICommand UpdateUsbCommand
    {
        get
        {
            return new RelayCommand(() =>
            {
                try
                {
                    if (OperatingSystem.IsWindows())
                    {
                        UsbUpdateHelper.InstallUsbDriver();
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Unable to update USB drivers: {0}", e.Message);
                }
            });
        }
    }

    public ObservableCollection<RegistrationCodeDescriptor> RegistrationData
    {
        get { return _registrationData; }
        set
        {
            SetProperty(ref _registrationData, value);
            // Preselecting item 0 matters because UpdateRegisterButtonText shows the continue text
            // only for the entry matching item 0.
            if (value != null && value.Any())
            {
                SelectedItem = value[0];
            }
        }
    }

    public RegistrationCodeDescriptor SelectedItem
    {
        get { return _selectedItem; }
        set
        {
            // Any new selection, including null, hides the previous error and recomputes the
            // button text.
            SetProperty(ref _selectedItem, value);
            ErrorTextVisibility = Visibility.Hidden;
            UpdateRegisterButtonText(value);
        }
    }

    public string LogoPath
    {
        get { return _logoPath; }
        set => SetProperty(ref _logoPath, value);
    }

    public string ErrorText
    {
        get { return _errorText; }
        set => SetProperty(ref _errorText, value);
    }

    public string RegisterButtonText
    {
        get { return _registerButtonText; }
        set => SetProperty(ref _registerButtonText, value);
    }

    public string IntroText
    {
        get { return _introText; }
        set => SetProperty(ref _introText, value);
    }
    public Visibility AliasIntroTextVisibility
    {
        get { return _aliasIntroTextVisibility; }
        set => SetProperty(ref _aliasIntroTextVisibility, value);
    }

    public Visibility ErrorTextVisibility
    {
        get { return _errorTextVisibility; }
        set
        {
            SetProperty(ref _errorTextVisibility, value);
            OnPropertyChanged(nameof(ErrorTextVisibility));
        }
    }

    public string RegistrationInputText
    {
        get { return _registrationInputText; }
        set
        {
            // Only a real change of text resets the error and the button text back to register;
            // assigning the same value leaves them as they are.
            if (!value.Equals(_registrationInputText))
            {
                ErrorTextVisibility = Visibility.Hidden;
                RegisterButtonText = LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
            }
            SetProperty(ref _registrationInputText, value);
            // The placeholder is visible only while the input is empty; whitespace alone counts as
            // content here.
            UpdatePlaceholderVisibility(value);
        }
    }

    public Visibility PlaceHolderVisibility
    {
        get { return _placeHolderVisibility; }
        set
        {
            SetProperty(ref _placeHolderVisibility, value);
        }
    }

    public string PrimaryLabel
    {
        get { return _primaryLabel; }
        set => SetProperty(ref _primaryLabel, value);
    }

    public string SecondaryLabel
    {
        get { return _secondaryLabel; }
        set => SetProperty(ref _secondaryLabel, value);
    }

    public string ReleaseNotesButtonText
    {
        get { return _releaseNotesButtonText; }
        set => SetProperty(ref _releaseNotesButtonText, value);
    }

    public bool IsClientUpdateBannerVisible
    {
        get { return _isClientUpdateBannerVisible; }
        set => SetProperty(ref _isClientUpdateBannerVisible, value);
    }
    public bool IsUsbUpdateBannerVisible
    {
        get { return _isUsbUpdateBannerVisible; }
        set => SetProperty(ref _isUsbUpdateBannerVisible, value);
    }
    public string UsbPrimaryLabel
    {
        get { return _usbPrimaryLabel; }
        set => SetProperty(ref _usbPrimaryLabel, value);
    }

    public string UsbSecondaryLabel
    {
        get { return _usbSecondaryLabel; }
        set => SetProperty(ref _usbSecondaryLabel, value);
    }

    public string UsbUpdateButtonText
    {
        get { return _usbUpdateButtonText; }
        set => SetProperty(ref _usbUpdateButtonText, value);
    }

    /// <summary>
    /// Register is enabled only when the input holds non-whitespace text and no submission is in
    /// progress; for example "   " keeps it disabled.
    /// </summary>
    private bool _isRegisterButtonEnabled =>
        !string.IsNullOrWhiteSpace(_registrationInputText)
        && registrationState != RegistrationState.Started;

    public RegistrationViewModel(IDevice device)
    {
        _device = device;
        _isClientUpdateBannerVisible = false;
        _hasAdjustedWindowHeight = false;
        // The USB banner starts visible only if both helper checks pass; unlike
        // SetUsbUpdateBannerVisibility, this path does not change the window height.
        _isUsbUpdateBannerVisible = UsbUpdateHelper.IsAdminInstalled() && UsbUpdateHelper.IsUpdateAvailable();
        // Defaults run first so the input is an empty string; SetLocalizedStrings then sees a null
        // SelectedItem and sets the register text.
        InitializeDefaultValues();
        InitializeCommands();
        SetLocalizedStrings();
    }

    /// <summary>
    /// Each persisted code becomes a descriptor whose Description is its display text and whose
    /// RegCode is submitted; assigning RegistrationData also selects the first entry.
    /// </summary>
    public void SetRegistrationList(IEnumerable<RegistrationPersistenceDto> RegistrationCodes)
    {
        AliasIntroTextVisibility = Visibility.Hidden;
        RegistrationData = new ObservableCollection<RegistrationCodeDescriptor>(RegistrationCodes.Select(r =>
        {
            return new RegistrationCodeDescriptor()
            {
                Description = r.CustomRegistrationData(),
                RegCode = r.RegistrationCode
            };
        }));
        // The alias hint appears only with two or more codes, none of which has a custom
        // description; for example, three codes without descriptions give Visible, while one
        // described code among them gives Hidden, and fewer than two codes leave it Hidden.
        if (RegistrationCodes.Count() >= 2)
        {
            AliasIntroTextVisibility = (RegistrationCodes.Any(rc => !string.IsNullOrEmpty(rc.CustomDescription))) ? Visibility.Hidden : Visibility.Visible;
        }
        ChangeStringAccordingToRegList();
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public void RefreshRegistrationList()
    {
        Presenter.PopulateRegistrationCodeList();
    }

    /// <summary>
    /// The code is placed into the input first so the view shows what is being submitted; nothing
    /// runs after the await.
    /// </summary>
    public async Task RegisterWithRegCodeAsync(string regCode)
    {
        RegistrationInputText = regCode;
        await Presenter.SubmitRegistration(regCode).ConfigureAwait(false);
    }

    public void SetWsAssets(PlatformWsAssetsDto assets, ClientBrandingDto cobrandingDto)
    {
        // Customization-service branding takes precedence: when it is present, the broker assets
        // are ignored entirely.
        if (cobrandingDto != null)
        {
            Common.Services.Metrics.Metric.Emit(Common.Services.Metrics.Operation.COUNT, Common.Services.Metrics.MetricName.REGISTRATION_DIALOG_COBRANDING_FROM_CUSTOMIZATION_SERVICE);

            // For example, a null or empty LogoUrl yields BaseDirectory\Assets\ followed by the
            // default logo name.
            LogoPath = !string.IsNullOrEmpty(cobrandingDto.DeviceTypeWindows?.LogoUrl)
                ? cobrandingDto.DeviceTypeWindows.LogoUrl
                : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", DEFAULT_LOGO_NAME);
            return;
        }

        if (assets != null)
        {
            if (assets.IsCoBranded)
            {
                Common.Services.Metrics.Metric.Emit(Common.Services.Metrics.Operation.COUNT, Common.Services.Metrics.MetricName.REGISTRATION_DIALOG_COBRANDING_FROM_BROKER);
            }
            // Broker assets set the logo whether or not they are co-branded; IsCoBranded only
            // decides whether the metric is emitted.
            LogoPath = assets.WorkSpaceBrandedUrlFullPath;
        }
    }

    /// <summary>
    /// Shows or hides the client update banner and grows or shrinks the main window to match.
    /// </summary>
    public void SetClientUpdateBannerVisibility(bool isClientUpdateBannerVisible)
    {
        IsClientUpdateBannerVisible = isClientUpdateBannerVisible;
        AdjustMainWindowHeight(isClientUpdateBannerVisible);
    }

    public void SetUsbUpdateBannerVisibility(bool isUsbUpdateBannerVisible)
    {
        IsUsbUpdateBannerVisible = isUsbUpdateBannerVisible;
        AdjustMainWindowHeight(isUsbUpdateBannerVisible);
    }

    /// <summary>
    /// Recomputes the intro text, asks the presenter to repopulate the code list, then reloads the
    /// button and banner strings in the new language.
    /// </summary>
    public void LanguageChanged(object sender, EventArgs args)
    {
        ChangeStringAccordingToRegList();
        RefreshRegistrationList();
        SetLocalizedStrings();
    }

    private void InitializeDefaultValues()
    {
        RegistrationInputText = string.Empty;
        RegisterButtonText = LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
        ErrorTextVisibility = Visibility.Hidden;
        PlaceHolderVisibility = Visibility.Visible;
    }

    private void InitializeCommands()
    {
        // Register's can-execute check reads _isRegisterButtonEnabled, so it depends on both the
        // input text and registrationState.
        RegisterCommand = new RelayCommand(OnRegisterClicked, () => _isRegisterButtonEnabled);
        DropDownClosedCommand = new RelayCommand(OnDropDownClosed);
        DismissBannerCommand = new RelayCommand(() => SetClientUpdateBannerVisibility(false));
        DismissUsbBannerCommand = new RelayCommand(() => SetUsbUpdateBannerVisibility(false));
    }

    private void SetLocalizedStrings()
    {
        UpdateRegisterButtonText(SelectedItem);
        PrimaryLabel = Common.Helpers.LocalizationHelper.GetUpdateBannerPrimaryLabel(_device.ProductVersion);
        SecondaryLabel = Common.Helpers.LocalizationHelper.GetUpdateBannerSecondaryLabel();
        ReleaseNotesButtonText = Common.Helpers.LocalizationHelper.GetUpdateBannerReleaseNotesButtonText();
        UsbPrimaryLabel = Common.Helpers.LocalizationHelper.GetUpdateUsbBannerPrimaryLabel();
        UsbSecondaryLabel = Common.Helpers.LocalizationHelper.GetUpdateUsbBannerSecondaryLabel();
        UsbUpdateButtonText = Common.Helpers.LocalizationHelper.GetUpdateUsbBannerUpdateButtonText();
    }

    private void UpdateRegisterButtonText(RegistrationCodeDescriptor selectedItem)
    {
        // Continue is shown only when the selection has the same RegCode as the first list entry;
        // a null selection, an empty or null list, or any other entry gives Register.
        RegisterButtonText = (selectedItem != null && _registrationData?.Any() == true
                              && selectedItem.RegCode.Equals(_registrationData[0].RegCode))
                             ? LocalizedStrings.REGISTER_BUTTON_TEXT_CONTINUE
                             : LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
    }

    private void UpdatePlaceholderVisibility(string value)
    {
        PlaceHolderVisibility = string.IsNullOrEmpty(value) ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// As an async void handler, it catches submission exceptions itself so they do not escape to
    /// the dispatcher.
    /// </summary>
    private async void OnRegisterClicked()
    {
        var isRegCodeSelected = false;
        registrationState = RegistrationState.Started;
        try
        {
            // The stored RegCode is sent only when the input exactly equals the selected
            // Description under an ordinal, case-sensitive comparison; for example, Description
            // "Work" with input "work" submits the typed "work" as the code.
            if (SelectedItem != null && SelectedItem.Description.Equals(RegistrationInputText, StringComparison.Ordinal))
            {
                isRegCodeSelected = true;
                await Presenter.SubmitRegistration(SelectedItem.RegCode);
            }
            else
            {
                await Presenter.SubmitRegistration(RegistrationInputText);
            }
            // Reached only after a submission that did not throw; the banner height is then
            // removed from the window.
            AdjustMainWindowHeight(false);
        }
        catch (Exception ex)
        {
            Log.Error("Error while submitting RegCode {0}", ex.Message);
            registrationState = RegistrationState.NotStarted;
        }
        // Reached after both a successful submission and a logged failure, so the state ends as
        // Completed in either case; the metric value 1 means a saved code was chosen and 0 means
        // typed text was sent.
        registrationState = RegistrationState.Completed;
        Common.Services.Metrics.Metric.Emit(Common.Services.Metrics.Operation.COUNT, Common.Services.Metrics.MetricName.REGISTRATION_VIEW_REGISTER_BUTTON, isRegCodeSelected ? 1f : 0f);
    }

    private void OnDropDownClosed()
    {
        // Copies the chosen description into the input, so the next Register matches SelectedItem
        // and sends its RegCode.
        RegistrationInputText = SelectedItem?.Description ?? string.Empty;
    }

    /// <summary>
    /// Any exception, including one from setting the window height, is logged instead of thrown.
    /// </summary>
    private void AdjustMainWindowHeight(bool isBannerVisible)
    {
        try
        {
            var mainWindow = Application.Current?.MainWindow;
            if (mainWindow == null)
            {
                return;
            }

            // Fixed height in WPF device-independent units that is added while a banner is shown.
            const double bannerHeight = 60;

            // Because of the flag, two show calls add 60 only once, and the next hide subtracts 60
            // once; with both banners shown, hiding either one removes the height.
            if (isBannerVisible && !_hasAdjustedWindowHeight)
            {
                mainWindow.Height += bannerHeight;
                _hasAdjustedWindowHeight = true;
            }

            else if (!isBannerVisible && _hasAdjustedWindowHeight)
            {
                mainWindow.Height -= bannerHeight;
                _hasAdjustedWindowHeight = false;
            }
        }
        catch (Exception ex)
        {
            Log.Error("Unable to adjust window height due to: {0}", ex.Message);
        }
    }

    private void ChangeStringAccordingToRegList()
    {
        // Two or more codes select the existing-code intro; a null list compares as false and
        // falls back to the default intro.
        IntroText = (RegistrationData?.Count() >= 2)
            ? LocalizedStrings.REGISTRATION_PAGE_EXISTING_REG_CODE_INTRO_MSG
            : LocalizedStrings.REGISTRATION_PAGE_INTRO_MSG;
    }

    #region RegistrationViewInterface

    /// <summary>
    /// Leaves registrationState untouched, unlike ShowErrorWithRetry.
    /// </summary>
    public void ShowErrorWithoutRetry(string localizedMessage)
    {
        ErrorText = localizedMessage;
        ErrorTextVisibility = Visibility.Visible;
    }
    /// <summary>
    /// Resetting to NotStarted lets the Register command enable again for another attempt.
    /// </summary>
    public void ShowErrorWithRetry(string localizedMessage)
    {
        registrationState = RegistrationState.NotStarted;
        ErrorText = localizedMessage;
        ErrorTextVisibility = Visibility.Visible;
    }

    #endregion
}
