/*
 * Drives the single sign-on page: the presenter pushes in the sign-in URL, branding, errors and
 * banner visibility, and the view binds to the resulting properties and commands. SetSignInUrl
 * stores the URL and starts an IPC handler keyed by the request's auth state, so the sign-in
 * opened by SignInCommand can report back to the presenter. Power suspend and resume pause and
 * restart the presenter's auth page polling, through a SystemEvents subscription taken in the
 * constructor and dropped in OnDispose. The update banners grow or shrink the main window by 60
 * pixels, tracked by one shared flag.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Input;
using System.Collections.Concurrent;
using Microsoft.Win32;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UI;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthenticationView;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Windows.Utils;
using WorkSpacesClient.WindowsCommon.Infrastructure;
namespace WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthentication
{
    public class SSOAuthenticationViewModel : WindowsViewModelBase<ISSOAuthenticationPresenterInput>, ISSOAuthenticationPresenterOutput
    {
        /// <summary>
        /// Supplies ProductVersion for the client update banner text, so it must be set before
        /// SetLocalizedStrings runs.
        /// </summary>
        private readonly IDevice _device;
        /// <summary>
        /// Set by SetView; BringToFront uses it, and OnDispose disposes and clears it.
        /// </summary>
        private ISSOAuthenticationView _view;
        private bool _ssoVisible;
        private bool _showErrorPage;
        private string _errorMessage;
        private string _legalBannerDescription;
        private string _topLogoPath;
        /// <summary>
        /// Null until SetSignInUrl; it supplies both the auth state for the IPC handler and the URL
        /// opened on sign-in.
        /// </summary>
        private SSOUrl _ssoInitiateUrl;
        /// <summary>
        /// Created in StartAuthHandler and stopped by CleanAuthResources; the field is assigned
        /// even when starting the server afterwards fails.
        /// </summary>
        private SSOAuthenticationIpcHandler _ssoAuthHandler;
        private string _primaryLabel;
        private string _secondaryLabel;
        private string _releaseNotesButtonText;
        private string _usbPrimaryLabel;
        private string _usbSecondaryLabel;
        private string _usbUpdateButtonText;
        /// <summary>
        /// True while the main window carries the extra 60 pixels. Both banners share it, so
        /// showing the second banner adds nothing, and hiding either one removes the height.
        /// </summary>
        private bool _hasAdjustedWindowHeight = false;
        private bool _isClientUpdateBannerVisible;
        private bool _isUsbUpdateBannerVisible;

        private string _changeRegistrationCodeText;
        private string _signInButtonText;
        private string _signInDescriptionText;
        private string _signInWarningText;

        /// <summary>
        /// Fallback logo, in the Assets folder of the app base directory, used when customer
        /// branding gives no logo URL.
        /// </summary>
        private const string DEFAULT_LOGO_NAME = @"workspaces-branded-logo-desktop@1x.png";
        private const string WINDOWS_RELNOTES_LINK = "https://docs.example/workspaces/latest/userguide/workspaces-windows-client.html#windows-release-notes";

        /// <summary>
        /// _device is stored before SetLocalizedStrings, which reads its ProductVersion. The client
        /// banner starts visible; the USB banner shows only on an admin install with an update
        /// available. Neither initial value changes the window height.
        /// </summary>
        public SSOAuthenticationViewModel(IDevice device)
        {
            _device = device;

            _isClientUpdateBannerVisible = true;

            _ssoVisible = false;
            _showErrorPage = false;

            InitializeCommands();

            SetLocalizedStrings();
            _isUsbUpdateBannerVisible = UsbUpdateHelper.IsAdminInstalled() && UsbUpdateHelper.IsUpdateAvailable();

            // Subscribe to power state change events.
            Application.Current.Dispatcher?.Invoke(() =>
            {
                SystemEvents.PowerModeChanged += OnPowerModeChanged;
            });
        }

        /// <summary>
        /// Whether to show the SSO Sign-in elements. Setting this to false will cloak the controls (show a loading indicator).
        /// </summary>
        public bool SSOVisible
        {
            get
            {
                return _ssoVisible;
            }

            // UncloakPage sets this true; nothing in this class sets it back to false.
            set
            {
                SetProperty(ref _ssoVisible, value);
            }
        }

        /// <summary>
        /// Right hand side Legal banner description aka DisclaimerText
        /// </summary>
        public string LegalBannerDescription
        {
            get
            {
                return _legalBannerDescription;
            }

            set
            {
                SetProperty(ref _legalBannerDescription, value);
            }
        }

        /// <summary>
        /// AbsolutePath to uses Co-Branded logo from WorkSpaces cobrading API portal.
        /// </summary>
        public string TopLogoPath
        {
            get
            {
                return _topLogoPath;
            }

            set
            {
                SetProperty(ref _topLogoPath, value);
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }

            set
            {
                SetProperty(ref _errorMessage, value);
            }
        }

        /// <summary>
        /// Starts false; AuthFailed sets it true, and nothing in this class resets it, Retry
        /// included.
        /// </summary>
        public bool ShowErrorPage
        {
            get
            {
                return _showErrorPage;
            }

            set
            {
                SetProperty(ref _showErrorPage, value);
            }
        }

        public string ChangeRegistrationCodeText
        {
            get
            {
                return _changeRegistrationCodeText;
            }

            set
            {
                SetProperty(ref _changeRegistrationCodeText, value);
            }
        }

        public string SignInButtonText
        {
            get
            {
                return _signInButtonText;
            }

            set
            {
                SetProperty(ref _signInButtonText, value);
            }
        }

        public string SignInDescriptionText
        {
            get
            {
                return _signInDescriptionText;
            }

            set
            {
                SetProperty(ref _signInDescriptionText, value);
            }
        }

        public string SignInWarningText
        {
            get
            {
                return _signInWarningText;
            }

            set
            {
                SetProperty(ref _signInWarningText, value);
            }
        }

        /// <summary>
        /// Setting this directly leaves the window height alone; SetClientUpdateBannerVisibility
        /// changes both.
        /// </summary>
        public bool IsClientUpdateBannerVisible
        {
            get => _isClientUpdateBannerVisible;
            set => SetProperty(ref _isClientUpdateBannerVisible, value);
        }

        public string PrimaryLabel
        {
            get => _primaryLabel;
            set => SetProperty(ref _primaryLabel, value);
        }

        public string SecondaryLabel
        {
            get => _secondaryLabel;
            set => SetProperty(ref _secondaryLabel, value);
        }

        public string ReleaseNotesButtonText
        {
            get => _releaseNotesButtonText;
            set => SetProperty(ref _releaseNotesButtonText, value);
        }

        /// <summary>
        /// As with the client banner, use SetUsbUpdateBannerVisibility to keep the window height in
        /// step.
        /// </summary>
        public bool IsUsbUpdateBannerVisible
        {
            get => _isUsbUpdateBannerVisible;
            set => SetProperty(ref _isUsbUpdateBannerVisible, value);
        }

        public string UsbPrimaryLabel
        {
            get => _usbPrimaryLabel;
            set => SetProperty(ref _usbPrimaryLabel, value);
        }

        public string UsbSecondaryLabel
        {
            get => _usbSecondaryLabel;
            set => SetProperty(ref _usbSecondaryLabel, value);
        }

        public string UsbUpdateButtonText
        {
            get => _usbUpdateButtonText;
            set => SetProperty(ref _usbUpdateButtonText, value);
        }

        /// <summary>
        /// Commands are created once in InitializeCommands from the constructor; the private
        /// setters keep them fixed afterwards.
        /// </summary>
        public ICommand RetryCommand
        {
            get;
            private set;
        }

        public ICommand SelectRegistrationCodeCommand
        {
            get;
            private set;
        }

        public ICommand SignInCommand
        {
            get;
            private set;
        }

        public ICommand DismissBannerCommand
        {
            get;
            private set;
        }

        public ICommand DismissUsbBannerCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Static, so it uses no instance state, and each get builds a new RelayCommand. Off
        /// Windows it does nothing; otherwise UseShellExecute lets the shell open the link with its
        /// default handler. Failures are logged, not thrown.
        /// </summary>
        public static ICommand OpenReleaseNotesCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (!OperatingSystem.IsWindows()) return;
                        var psi = new ProcessStartInfo
                        {
                            FileName = WINDOWS_RELNOTES_LINK,
                            UseShellExecute = true
                        };
                        Process.Start(psi);
                    }
                    catch (System.Exception e)
                    {
                        Log.Error("Unable to open release notes link due to: {0}", e.Message);
                    }
                });
            }
        }

        /// <summary>
        /// Like OpenReleaseNotesCommand: a no-op off Windows and logs any install error; it leaves
        /// IsUsbUpdateBannerVisible unchanged.
        /// </summary>
        public static ICommand UpdateUsbCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (!OperatingSystem.IsWindows()) return;
                        UsbUpdateHelper.InstallUsbDriver();
                    }
                    catch (System.Exception e)
                    {
                        Log.Error("Unable to update USB drivers: {0}", e.Message);
                    }
                });
            }
        }

        /// <summary>
        /// The URL is stored first because StartAuthHandler reads it to get the auth state.
        /// </summary>
        public void SetSignInUrl(SSOUrl ssoInitiateUrl)
        {
            _ssoInitiateUrl = ssoInitiateUrl;
            StartAuthHandler();
        }

        public void AuthFailed(string errorMessage)
        {
            ShowErrorPage = true;
            ErrorMessage = errorMessage;
        }

        public void UncloakPage()
        {
            SSOVisible = true;
        }

        /// <summary>
        /// Customer branding for Windows takes precedence: it counts one customer branding use and
        /// uses its logo URL, or the bundled default when that URL is null or empty. Otherwise a
        /// co-branding use is counted only when IsCoBranded is true, and the logo is the platform's
        /// full branded path, which is null when platformWsAssets is null.
        /// </summary>
        public void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets, ClientBrandingDto cobrandingDto, string legalTextViewer)
        {
            if (cobrandingDto?.DeviceTypeWindows != null)
            {
                Metric.Emit(Operation.LogCustomerBrandingUsage, MetricName.CustomerBrandingUsageCount, 1);
                TopLogoPath = !string.IsNullOrEmpty(cobrandingDto.DeviceTypeWindows.LogoUrl)
                    ? cobrandingDto.DeviceTypeWindows.LogoUrl
                    : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Assets", DEFAULT_LOGO_NAME);
            }
            else
            {
                if (platformWsAssets?.IsCoBranded == true)
                {
                    Metric.Emit(Operation.LogCobrandingUsage, MetricName.CobrandingUsageCount, 1);
                }

                TopLogoPath = platformWsAssets?.WorkSpaceBrandedUrlFullPath;
            }
        }

        /// <summary>
        /// Invoke runs the navigation synchronously on the UI thread, so it can be called from
        /// worker threads; with a null presenter it does nothing.
        /// </summary>
        public void ShowTimeOutError()
        {
            Application.Current.Dispatcher.Invoke(() => Presenter?.NavigateToPageLoadedTimeOutErrorPage());

        }

        /// <summary>
        /// Has an event handler signature so it can be hooked to language change events; it reloads
        /// every label.
        /// </summary>
        public void LanguageChanged(object sender, EventArgs args)
        {
            SetLocalizedStrings();
        }

        /// <summary>
        /// Stops the IPC server started by SetSignInUrl; it does nothing if no handler was ever
        /// created.
        /// </summary>
        public void CleanAuthResources()
        {
            _ssoAuthHandler?.StopServer();
        }

        public void BringToFront()
        {
            _view?.BringToFront();
        }

        /// <summary>
        /// Updates the bound flag, then grows or shrinks the window; DismissBannerCommand calls
        /// this with false.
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
        private void InitializeCommands()
        {
            RetryCommand = new RelayCommand(Retry);
            SelectRegistrationCodeCommand = new RelayCommand(SelectRegistrationCode);
            SignInCommand = new RelayCommand(OnSignInClicked);
            DismissBannerCommand = new RelayCommand(() => SetClientUpdateBannerVisibility(false));
            DismissUsbBannerCommand = new RelayCommand(() => SetUsbUpdateBannerVisibility(false));
        }

        /// <summary>
        /// Reads the current localized strings on each call, so it serves both construction and
        /// LanguageChanged; SignInWarningText is always reset to empty.
        /// </summary>
        private void SetLocalizedStrings()
        {
            ChangeRegistrationCodeText = LocalizedStrings.CHANGE_REGISTRATION_CODE;
            SignInButtonText = LocalizedStrings.SSO_CONTINUE_SIGN_IN_BUTTON;
            SignInDescriptionText = LocalizedStrings.SSO_SIGN_IN_DESCRIPTION;

            SignInWarningText = string.Empty;

            PrimaryLabel = LocalizationHelper.GetUpdateBannerPrimaryLabel(_device.ProductVersion);
            SecondaryLabel = LocalizationHelper.GetUpdateBannerSecondaryLabel();
            ReleaseNotesButtonText = LocalizationHelper.GetUpdateBannerReleaseNotesButtonText();

            // USB Update Banner Strings
            UsbPrimaryLabel = LocalizationHelper.GetUpdateUsbBannerPrimaryLabel();
            UsbSecondaryLabel = LocalizationHelper.GetUpdateUsbBannerSecondaryLabel();
            UsbUpdateButtonText = LocalizationHelper.GetUpdateUsbBannerUpdateButtonText();
        }

        /// <summary>
        /// Only Resume and Suspend are handled, and other modes are ignored: polling pauses before
        /// sleep and restarts after wake.
        /// </summary>
        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            switch (e.Mode)
            {
                case PowerModes.Resume:
                    Log.Info("Windows woke up, resuming auth page refresh polling");
                    Presenter?.StartAuthPageRefresh();
                    break;
                case PowerModes.Suspend:
                    Log.Info("Windows will sleep, pausing auth page refresh polling");
                    Presenter?.PauseAuthPageRefresh();
                    break;
            }
        }

        /// <summary>
        /// After the presenter handles the code change, any banner height added to the main window
        /// is removed so it does not carry over.
        /// </summary>
        private void SelectRegistrationCode()
        {
            Presenter.SelectRegistrationCode();
            AdjustMainWindowHeight(false);
        }

        private void Retry()
        {
            Presenter?.Retry();
        }

        /// <summary>
        /// Captures the calling thread's SynchronizationContext for the handler. An empty auth
        /// state is raised as an exception so it takes the same path as any other failure, such as
        /// a bad URL in GetAuthState: the presenter goes to the generic error page.
        /// </summary>
        private void StartAuthHandler()
        {
            try
            {
                _ssoAuthHandler = new SSOAuthenticationIpcHandler(Presenter, SynchronizationContext.Current);
                string authState = GetAuthState();
                if (string.IsNullOrEmpty(authState))
                {
                    throw new NullReferenceException("SSO authState is null or empty");
                }
                _ssoAuthHandler.StartServer(authState);
            }
            catch
            {
                Presenter.NavigateToGenericErrorUserCase();
            }
        }

        /// <summary>
        /// A State that is not blank takes precedence; otherwise the state query parameter is read
        /// from Url, so a Url ending in ?state=abc&amp;x=1 gives "abc". A missing parameter gives
        /// null, and a null Url makes the Uri constructor throw; StartAuthHandler handles both.
        /// </summary>
        private string GetAuthState()
        {
            if (!string.IsNullOrWhiteSpace(_ssoInitiateUrl?.State))
            {
                return _ssoInitiateUrl.State;
            }

            Uri signInUri = new Uri(_ssoInitiateUrl?.Url);
            return HttpUtility.ParseQueryString(signInUri.Query).Get("state");
        }

        private void OnSignInClicked()
        {
            OpenSignInWithDefaultBrowser();
        }

        /// <summary>
        /// Logs the stored URL and passes it to WindowsDevice.ExecuteUrl; before SetSignInUrl it is
        /// null.
        /// </summary>
        private void OpenSignInWithDefaultBrowser()
        {
            Log.Info("Opening '" + _ssoInitiateUrl?.Url + "' with a Process.Start");
            WindowsDevice.ExecuteUrl(_ssoInitiateUrl?.Url);
        }

        /// <summary>
        /// Changes the height only when the request differs from the flag: a height of 600 becomes
        /// 660 on show, and a second show leaves it at 660. A null main window means no change, and
        /// exceptions are logged rather than thrown.
        /// </summary>
        private void AdjustMainWindowHeight(bool isBannerVisible)
        {
            try
            {
                Window mainWindow = Application.Current?.MainWindow;
                if (mainWindow == null) return;

                // Only adjust if banner visibility state will actually change
                if (isBannerVisible && !_hasAdjustedWindowHeight)
                {
                    // Add 60px for the banner
                    mainWindow.Height += 60;
                    _hasAdjustedWindowHeight = true;
                }
                else if (!isBannerVisible && _hasAdjustedWindowHeight)
                {
                    // Subtract 60px when the banner is hidden
                    mainWindow.Height -= 60;
                    _hasAdjustedWindowHeight = false;
                }
            }
            catch (Exception e)
            {
                Log.Error("Unable to adjust window height due to: {0}", e.Message);
            }
        }

        public void SetView(ISSOAuthenticationView view)
        {
            _view = view;
        }

        /// <summary>
        /// The view is disposed before base cleanup. The power handler is removed on the UI thread,
        /// matching the constructor, so the static SystemEvents event no longer holds this
        /// instance.
        /// </summary>
        public override void OnDispose()
        {
            if (_view != null)
            {
                _view.Dispose();
                _view = null;
            }

            base.OnDispose();

            Application.Current.Dispatcher?.Invoke(() =>
            {
                SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            });
        }
    }
}
