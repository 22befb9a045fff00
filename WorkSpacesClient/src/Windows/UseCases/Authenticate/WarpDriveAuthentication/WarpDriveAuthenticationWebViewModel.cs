/*
 * View model behind a WebView2-hosted sign-in page. It holds the bindable state for the page: the
 * loading and visibility flags, the error page, the branding logo, legal text and the localized
 * banner texts. Script evaluation, password, cookie and certificate requests are forwarded to the
 * view that SetView attaches, and many of these methods do nothing until a view is set.
 * Navigation, retry, power-mode and remember-me events are relayed to the Presenter. SetProxy and
 * LoadUrl store values that InitializeAsync and RefreshCookies later read, and both banners share
 * one flag that limits the main window to a single 60-unit enlargement.
 */
using Autofac;
using Microsoft.Win32;
using Microsoft.Web.WebView2.Core;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UI;
using WorkSpacesClient.Windows.Utils;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Windows.Input;
using System.Collections.Generic;
using System;
using System.Net;
using System.Diagnostics;
using System.Windows;
using System.IO;
using System.Threading.Tasks;
using RelayCommand = WorkSpacesClient.Windows.UI.RelayCommand;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.WarpDriveAuthentication
{
    public partial class WarpDriveAuthenticationWebViewModel :
    WindowsViewModelBase<IWarpDriveAuthenticationPresenterInput>, IWarpDriveAuthenticationPresenterOutput
    {
        private readonly IDevice _device;
        private IWarpDriveAuthenticationWebView? _view;
        /// <summary>
        /// Snapshot filled by RefreshCookies and exposed through Cookies; it stays null until a
        /// refresh runs with a view attached.
        /// </summary>
        private IEnumerable<Cookie>? _cookies;
        /// <summary>
        /// Stored by SetProxy and handed to the view only inside InitializeAsync, so SetProxy has
        /// to run first for the proxy to take effect.
        /// </summary>
        private ProxySettings _proxySettings;
        /// <summary>
        /// Set by LoadUrl and used by RefreshCookies to choose which cookies to read.
        /// </summary>
        private Uri _loginUri;
        private const string DEFAULT_LOGO_NAME = "workspaces-branded-logo-desktop@1x.png";
        private const string DEFAULT_MESSAGE = "Access your desktop anywhere, anytime, from any device";
        private const string INFO_NAME = "Info.png";
        private const string WINDOWS_RELNOTES_LINK = "https://docs.example/workspaces/latest/userguide/workspaces-windows-client.html#windows-release-notes";
        /// <summary>
        /// Starts true so the loading state shows first; UncloakPage and AuthFailed are the only
        /// methods here that clear it.
        /// </summary>
        private bool _loadingWarpDrive;
        private bool _warpDriveVisible;
        private bool _isConnectionAlias;
        private string _legalBannerDescription;
        private string _topLogoPath;
        private string _rememberMeText;
        private string _primaryLabel;
        private string _secondaryLabel;
        private string _releaseNotesButtonText;
        private string _usbPrimaryLabel;
        private string _usbSecondaryLabel;
        private string _usbUpdateButtonText;
        private bool _isUsbUpdateBannerVisible;
        private string _changeRegistrationCodeText;
        private string _connectionAliasRegionText;
        private bool _showErrorPage;
        private string _errorMessage;
        private readonly string _default_logo_path;
        private string _info_icon_path;
        /// <summary>
        /// Records whether a banner has already added 60 to the main window height, so repeated
        /// show or hide calls do not grow or shrink the window more than once.
        /// </summary>
        private bool _hasAdjustedWindowHeight;
        private bool _isClientUpdateBannerVisible;

        public WarpDriveAuthenticationWebViewModel(IDevice device)
        {
            _device = device;
            _loadingWarpDrive = true;
            _isClientUpdateBannerVisible = false;
            _warpDriveVisible = true;
            _showErrorPage = false;
            _hasAdjustedWindowHeight = false;

            // Fallback logo used by SetCobrandingAssets when the Windows cobranding entry has no
            // logo URL.
            _default_logo_path = Path.Combine(_device.AssetsDirectory, DEFAULT_LOGO_NAME);
            _info_icon_path = Path.Combine(_device.AssetsDirectory, "icon", INFO_NAME);
            // Evaluated once at construction: the USB banner starts visible only when both helper
            // checks return true.
            _isUsbUpdateBannerVisible = UsbUpdateHelper.IsAdminInstalled() && UsbUpdateHelper.IsUpdateAvailable();

            InitializeCommands();
            SetLocalizedStrings();

            // Subscribes through the application dispatcher, and OnDispose unsubscribes the same
            // way. SystemEvents is static, so the handler keeps this instance referenced until it
            // is removed. If Dispatcher is null, no subscription happens.
            Application.Current.Dispatcher?.Invoke(() =>
            {
                SystemEvents.PowerModeChanged += OnPowerModeChanged;
            });
        }

        public ICommand RetryCommand { get; private set; }
        public ICommand SelectRegistrationCodeCommand { get; private set; }
        public ICommand DismissBannerCommand { get; private set; }
        public ICommand DismissUsbBannerCommand { get; private set; }

        /// <summary>
        /// Static, so each read builds a new RelayCommand. It does nothing on non-Windows systems,
        /// and launch errors are logged rather than thrown.
        /// </summary>
        public static ICommand OpenReleaseNotesCommand
        {
            get
            {
                return new RelayCommand(delegate
                {
                    try
                    {
                        if (!OperatingSystem.IsWindows())
                        {
                            return;
                        }
                        // UseShellExecute lets the shell open the link with the default handler;
                        // without it Process.Start would try to run the link as an executable
                        // file.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = WINDOWS_RELNOTES_LINK,
                            UseShellExecute = true
                        });
                    }
                    catch (Exception e)
                    {
                        Log.Error("Unable to open release notes link due to: {0}", e.Message);
                    }
                });
            }
        }

        /// <summary>
        /// Static and rebuilt on each read like OpenReleaseNotesCommand; driver install failures
        /// are logged and swallowed.
        /// </summary>
        public static ICommand UpdateUsbCommand
        {
            get
            {
                return new RelayCommand(delegate
                {
                    try
                    {
                        UsbUpdateHelper.InstallUsbDriver();
                    }
                    catch (Exception e)
                    {
                        Log.Error("Unable to update USB drivers: {0}", e.Message);
                    }
                });
            }
        }

        /// <summary>
        /// Each property setter goes through SetProperty, which is what lets bound UI elements
        /// refresh.
        /// </summary>
        public bool LoadingWarpDrive
        {
            get { return _loadingWarpDrive; }
            set { SetProperty(ref _loadingWarpDrive, value); }
        }

        public bool WarpDriveVisible
        {
            get { return _warpDriveVisible; }
            set { SetProperty(ref _warpDriveVisible, value); }
        }

        public bool IsConnectionAlias
        {
            get { return _isConnectionAlias; }
            set { SetProperty(ref _isConnectionAlias, value); }
        }

        public string TopLogoPath
        {
            get { return _topLogoPath; }
            set { SetProperty(ref _topLogoPath, value); }
        }

        public string InfoIconPath
        {
            get { return _info_icon_path; }
            set { SetProperty(ref _info_icon_path, value); }
        }

        public string LegalBannerDescription
        {
            get { return _legalBannerDescription; }
            set { SetProperty(ref _legalBannerDescription, value); }
        }

        public string RememberMeText
        {
            get { return _rememberMeText; }
            set { SetProperty(ref _rememberMeText, value); }
        }

        public string PrimaryLabel
        {
            get { return _primaryLabel; }
            set { SetProperty(ref _primaryLabel, value); }
        }

        public string SecondaryLabel
        {
            get { return _secondaryLabel; }
            set { SetProperty(ref _secondaryLabel, value); }
        }

        public string ReleaseNotesButtonText
        {
            get { return _releaseNotesButtonText; }
            set { SetProperty(ref _releaseNotesButtonText, value); }
        }

        public bool IsUsbUpdateBannerVisible
        {
            get { return _isUsbUpdateBannerVisible; }
            set { SetProperty(ref _isUsbUpdateBannerVisible, value); }
        }

        public string UsbPrimaryLabel
        {
            get { return _usbPrimaryLabel; }
            set { SetProperty(ref _usbPrimaryLabel, value); }
        }

        public string UsbSecondaryLabel
        {
            get { return _usbSecondaryLabel; }
            set { SetProperty(ref _usbSecondaryLabel, value); }
        }

        public string UsbUpdateButtonText
        {
            get { return _usbUpdateButtonText; }
            set { SetProperty(ref _usbUpdateButtonText, value); }
        }

        public string ChangeRegistrationCodeText
        {
            get { return _changeRegistrationCodeText; }
            set { SetProperty(ref _changeRegistrationCodeText, value); }
        }

        public string ConnectionAliasRegionText
        {
            get { return _connectionAliasRegionText; }
            set { SetProperty(ref _connectionAliasRegionText, value); }
        }

        public bool ShowErrorPage
        {
            get { return _showErrorPage; }
            set { SetProperty(ref _showErrorPage, value); }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { SetProperty(ref _errorMessage, value); }
        }

        public bool IsClientUpdateBannerVisible
        {
            get { return _isClientUpdateBannerVisible; }

            set { SetProperty(ref _isClientUpdateBannerVisible, value); }
        }

        /// <summary>
        /// Null when no view is attached.
        /// </summary>
        public string? JSNativeCallFunction => _view?.JsNativeCallFunction;

        /// <summary>
        /// Does nothing without a view. It passes the stored proxy, the device app data folder and
        /// the cookie-clearing flag, and resumes on the captured context.
        /// </summary>
        public async Task InitializeAsync(bool deleteAllCookiesWhenInitialize)
        {
            if (_view != null)
            {
                await _view.InitializeAsync(_proxySettings, _device?.AppDataFolder,
                    deleteAllCookiesWhenInitialize).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// new Uri throws on a malformed or relative URL before anything is dispatched. The async
        /// lambda runs as async void on the UI thread, so Invoke returns at the lambda's first
        /// incomplete await rather than when BeginPage finishes.
        /// </summary>
        public void LoadUrl(string loginUrl)
        {
            _loginUri = new Uri(loginUrl);

            Application.Current.Dispatcher.Invoke(async () =>
            {
                await BeginPage().ConfigureAwait(true);
            });
        }

        /// <summary>
        /// Returns an empty string rather than null when the script is empty or no view is
        /// attached.
        /// </summary>
        public async Task<string> EvaluateJavaScriptAsync(string js)
        {
            var result = string.Empty;
            if (!string.IsNullOrEmpty(js) && _view != null)
            {
                result = await _view.EvaluateJavaScriptAsync(js).ConfigureAwait(true);
            }
            return result;
        }

        /// <summary>
        /// Returns null when the script is empty or no view is attached.
        /// </summary>
        public async Task<SecureString?> RetrievePasswordAsync(string js)
        {
            SecureString? encryptedPasswordBSTR = null;
            if (!string.IsNullOrEmpty(js) && _view != null)
            {
                encryptedPasswordBSTR = await _view.RetrievePasswordAsync(js).ConfigureAwait(true);
            }
            return encryptedPasswordBSTR;
        }

        public string? GetOnBeforeUnloadScript()
        {
            return _view.GetOnBeforeUnloadScript();
        }

        /// <summary>
        /// Logs only the request id, keeping the encrypted password out of the log.
        /// </summary>
        public SecureString? OnCollectUserNamePasswordReturned(string requestId, string encryptedPassword)
        {
            Log.Debug($"OnCollectUserNamePasswordReturned (requestId: {requestId}) called.");
            return _view.OnCollectUserNamePasswordReturned(requestId, encryptedPassword);
        }

        public IEnumerable<Cookie>? Cookies => _cookies;

        public async Task<string> RetrievePageContentAsync()
        {
            if (_view == null)
            {
                return string.Empty;
            }

            return await _view.GetBrowserHtml().ConfigureAwait(true);
        }

        /// <summary>
        /// Shows the page and ends the loading state together, so the page and the loading
        /// indicator are not visible at the same time.
        /// </summary>
        public void UncloakPage()
        {
            WarpDriveVisible = true;
            LoadingWarpDrive = false;
        }

        /// <summary>
        /// Shows the error page and stops loading, leaving WarpDriveVisible as it was.
        /// </summary>
        public void AuthFailed(string errorMessage)
        {
            ShowErrorPage = true;
            LoadingWarpDrive = false;
            ErrorMessage = errorMessage;
        }

        public void SetRememberMeOnUi(bool adminEnabled, bool userEnabled)
        {
            _view?.SetRememberMeOnUi(adminEnabled, userEnabled);
        }

        /// <summary>
        /// Picks one of two branding sources. A cobranding DTO with Windows settings takes
        /// priority; otherwise the platform assets supply the logo and legal text. For example, a
        /// DTO with an empty LogoUrl and no en_US message gives the default logo path and
        /// DEFAULT_MESSAGE with the flag false.
        /// </summary>
        public void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets, ClientBrandingDto? cobrandingDto, string legalTextViewer)
        {
            if (cobrandingDto?.DeviceTypeWindows != null)
            {
                Metric.Emit(Operation.AuthClientLogoUpdate,
                    MetricName.COBRANDING_API_USED,
                    1f);

                TopLogoPath = !string.IsNullOrEmpty(cobrandingDto.DeviceTypeWindows.LogoUrl) ?
                    cobrandingDto.DeviceTypeWindows.LogoUrl : _default_logo_path;

                string? loginMessage = null;
                // Only the en_US entry is read. If the dictionary is null or lacks that key,
                // loginMessage stays null and the default message is used.
                cobrandingDto.DeviceTypeWindows.LoginMessage?.TryGetValue("en_US", out loginMessage);
                if (!string.IsNullOrEmpty(loginMessage))
                {
                    _view?.SetLegalText(loginMessage, true, legalTextViewer);
                }
                else
                {
                    _view?.SetLegalText(DEFAULT_MESSAGE, false, legalTextViewer);
                }
            }
            else
            {
                // The metric is emitted only when the platform assets are marked co-branded, but
                // the logo and banner text come from the platform assets in either case.
                if (platformWsAssets?.IsCoBranded == true)
                {
                    Metric.Emit(Operation.AuthClientLogoUpdate,
                    MetricName.PLATFORM_COBRANDING_USED,
                    1f);
                }

                TopLogoPath = platformWsAssets?.WorkSpaceBrandedUrlFullPath;

                _view?.SetLegalText(platformWsAssets.BannerDescription,
                    platformWsAssets.IsCoBranded, legalTextViewer);
            }
        }

        /// <summary>
        /// Invoke blocks the caller until the presenter navigation has run on the UI thread; it
        /// does nothing when there is no presenter.
        /// </summary>
        public void ShowTimeOutError()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                Presenter?.NavigateToPageLoadedTimeOutErrorPage();
            });
        }

        /// <summary>
        /// Signature matches an EventHandler, so it can be attached directly to a language-change
        /// event. It re-reads every localized string.
        /// </summary>
        public void LanguageChanged(object sender, EventArgs args)
        {
            SetLocalizedStrings();
        }

        public void DeleteCookies()
        {
            _view.DeleteAllCookies();
        }

        public X509Certificate2? RetrieveSmartCardCert()
        {
            return _view.GetUserSelectedCertificate();
        }

        public void SetProxy(ProxySettings proxySettings)
        {
            _proxySettings = proxySettings;
        }

        public void ShowConnectionAliasRegion(string regionName)
        {
            IsConnectionAlias = true;
            // Inserts the region name into the localized template and turns on the alias flag that
            // the UI binds to.
            ConnectionAliasRegionText = string.Format(LocalizedStrings.MRR_ONE_WAY_DATA_SYNC, regionName);
        }

        /// <summary>
        /// Updates the binding and then resizes the main window through the flag it shares with the
        /// USB banner.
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
        /// Replaces the Cookies snapshot with the view's cookies for the login URI; the previous
        /// snapshot is kept when no view is attached.
        /// </summary>
        private async Task RefreshCookies()
        {
            if (_view != null)
            {
                var cookies = await _view.GetCookies(_loginUri).ConfigureAwait(true);
                _cookies = cookies;
            }
        }

        /// <summary>
        /// Commands are created once here; both dismiss commands hide their banner and give back
        /// the window height that AdjustMainWindowHeight added.
        /// </summary>
        private void InitializeCommands()
        {
            RetryCommand = new RelayCommand(Retry);
            SelectRegistrationCodeCommand = new RelayCommand(SelectRegistrationCode);
            DismissBannerCommand = new RelayCommand(() =>
            {
                SetClientUpdateBannerVisibility(false);
            });

            DismissUsbBannerCommand = new RelayCommand(() =>
            {
                SetUsbUpdateBannerVisibility(false);
            });
        }

        /// <summary>
        /// Runs from the constructor and on every language change. It also clears
        /// ConnectionAliasRegionText, and the primary update label includes the device product
        /// version.
        /// </summary>
        private void SetLocalizedStrings()
        {
            RememberMeText = LocalizedStrings.KEEP_ME_LOGGED_IN;
            ChangeRegistrationCodeText = LocalizedStrings.CHANGE_REGISTRATION_CODE;
            ConnectionAliasRegionText = string.Empty;
            PrimaryLabel = LocalizationHelper.GetUpdateBannerPrimaryLabel(_device.ProductVersion);
            SecondaryLabel = LocalizationHelper.GetUpdateBannerSecondaryLabel();
            ReleaseNotesButtonText = LocalizationHelper.GetUpdateBannerReleaseNotesButtonText();
            UsbPrimaryLabel = LocalizationHelper.GetUpdateUsbBannerPrimaryLabel();
            UsbSecondaryLabel = LocalizationHelper.GetUpdateUsbBannerSecondaryLabel();
            UsbUpdateButtonText = LocalizationHelper.GetUpdateUsbBannerUpdateButtonText();
        }

        /// <summary>
        /// Handles system power state changes to pause and resume auth page refresh polling.
        /// Prevents continued login polling during suspension and resume cycles.
        /// </summary>
        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Only Suspend and Resume are handled; other power modes such as StatusChange fall
            // through with no action.
            switch (e.Mode)
            {
                case PowerModes.Suspend:
                    Log.Info("Windows will sleep, pausing auth page refresh polling");
                    Presenter?.PauseAuthPageRefresh();
                    break;

                case PowerModes.Resume:
                    Log.Info("Windows woke up, resuming auth page refresh polling");
                    Presenter?.StartAuthPageRefresh();
                    break;
            }
        }

        private void Retry()
        {
            Presenter?.Retry();
        }

        /// <summary>
        /// Shrinks the window as though the banner were hidden and resets the shared height flag,
        /// without changing either banner visibility property.
        /// </summary>
        private void SelectRegistrationCode()
        {
            Presenter.SelectRegistrationCode();
            AdjustMainWindowHeight(false);
        }

        /// <summary>
        /// Both banners share _hasAdjustedWindowHeight. Example: a 600 window becomes 660 when the
        /// client banner shows, and stays 660 when the USB banner also shows. Dismissing either
        /// banner brings it back to 600, and dismissing the other then changes nothing. Any
        /// exception is logged instead of thrown.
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
                if (isBannerVisible && !_hasAdjustedWindowHeight)
                {
                    mainWindow.Height += 60d;
                    _hasAdjustedWindowHeight = true;
                }
                else if (!isBannerVisible && _hasAdjustedWindowHeight)
                {
                    mainWindow.Height -= 60d;
                    _hasAdjustedWindowHeight = false;
                }
            }
            catch (Exception e)
            {
                Log.Error("Unable to adjust window height due to: {0}", e.Message);
            }
        }

        /// <summary>
        /// Accepts the concrete view type; replacing a view this way does not dispose the one it
        /// replaces.
        /// </summary>
        public void SetView(WarpDriveAuthenticationWebView view)
        {
            this._view = view;
        }

        /// <summary>
        /// Disposes the view and nulls it, so the methods that check for a view become no-ops
        /// afterwards. It then detaches the power handler so the static SystemEvents no longer
        /// references this instance.
        /// </summary>
        public override void OnDispose()
        {
            base.OnDispose();
            if (_view != null)
            {
                _view.Dispose();
                _view = null;
            }
            Application.Current.Dispatcher?.Invoke(() =>
            {
                SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            });
        }

        /// <summary>
        /// new Uri throws on a malformed URL. Navigation is cancelled only when a presenter exists
        /// and asks to stop, and the presenter is notified whether or not navigation was cancelled.
        /// </summary>
        public void WebPageNavigating(string url, CoreWebView2NavigationStartingEventArgs args)
        {
            var uri = new Uri(url);
            args.Cancel = Presenter != null && Presenter.ShouldStopNavigating(uri);
            Presenter?.WebPageNavigating(uri);
        }

        /// <summary>
        /// ConfigureAwait(false) lets the continuation run off the UI thread; nothing follows the
        /// await, so no UI code is affected.
        /// </summary>
        public async Task SetRememberMeFromUiAsync(bool userEnabled)
        {
            await Presenter.SetRememberMeFromUiAsync(userEnabled).ConfigureAwait(false);
        }
    }
}
