/*
 * Runs the embedded-browser sign-in page, from loading the login URL to handing the result to
 * authentication. BeginUseCase loads the URL, sorts it into login page, hard-block or soft-block
 * connectivity page, and Unified SignIn or WarpDrive. It also refreshes cached admin settings and
 * branding from the customization service and starts the timers. A 400 ms loading timer polls the
 * page HTML until the login markup appears, then scripts, CSS and startup credentials are
 * injected; at the 30, 60 and 90 second marks it emits metrics, and it can end with a timeout
 * error. When navigation reaches a host containing "skylight.local" with an auth_code, credentials
 * or a certificate are collected and CompleteUseCaseAsync authenticates and routes onward.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.LogUploader;
using WorkSpacesClient.Common.Utils;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using Newtonsoft.Json;
using ILocalizationManager = WorkSpacesClient.Common.Services.Localization.ILocalizationManager;

namespace WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication
{
    /// <summary>
    /// Presenter for the WarpDrive authentication method. Ui, EnableDisposing and Initialise's base
    /// contract come from AuthenticatePresenterBase. Timer callbacks run on thread-pool threads, so
    /// shared flags are swapped with Interlocked or guarded by a lock.
    /// </summary>
    public class WarpDriveAuthenticationPresenter : AuthenticatePresenterBase<WarpDriveAuthenticationMethod, IWarpDriveAuthenticationPresenterOutput>, IWarpDriveAuthenticationPresenterInput
    {
        /// <summary>
        /// Pause in ApplyStartupConfigAsync before startup-config username, password and MFA code
        /// are injected, giving the page time to render its input fields.
        /// </summary>
        private int _documentRenderDelay = 3000; // In milliseconds
        /// <summary>
        /// Period of _loadingTimer. Each tick runs CheckPageLoadedAsync, so a page that renders its
        /// login markup is noticed within about this interval.
        /// </summary>
        private const int _loadingTimerInterval = 400; // In milliseconds
        /// <summary>
        /// CheckPageLoadedAsync compares these thresholds with _pageLoadingTimeout. Past 30 s it
        /// emits a metric and, if the internet is unreachable, gives up at once. Past 60 s it emits
        /// another metric, only for Unified SignIn or block pages. Past 90 s it always shows the
        /// timeout error.
        /// </summary>
        private const long PAGE_LOAD_30_SECONDS_TIMEOUT = 30000L; // In milliseconds
        private const long PAGE_LOAD_60_SECONDS_TIMEOUT = 60000L; // In milliseconds
        private const long PAGE_LOAD_90_SECONDS_TIMEOUT = 90000L; // In milliseconds
        /// <summary>
        /// Substrings searched in the page's HTML by HasPageFullyLoaded. A username login page
        /// needs both the theme tag and the login button tag; a smart-card page needs only the
        /// button tag.
        /// </summary>
        private const string _themeTagName = "css_theme";
        private const string _loginButtonTagName = "wdc_login_button";
        private const string _smartCardLoginButtonTagName = "awsui-button";
        private readonly IAuthenticateRouter _router;
        private readonly IAuthenticateManager _authManager;
        private readonly IWarpDriveAuthenticationInteractor _authenticateUsingWarpDriveInteractor;
        private readonly IRegistrationEvent _registrationChangeEvent;
        private readonly IRegistrationCacheInteractor _registrationCacheInteractor;
        /// <summary>
        /// Codes treated as expected failures. They are passed to Metric.Embark, and in
        /// BeginUseCase they downgrade the metric result from Fault to Error.
        /// WebView2InitializationCanceled is also kept off the error page.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors = {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError,
            ErrorCode.WebView2InitializationCanceled,
        };
        private readonly IClientCustomizationServiceGateway _clientCustomizationServiceGateway;
        private readonly ClientCustomizationCache _clientCustomizationCache;
        private readonly ICobrandingInteractor _coBrandingInteractor;
        private readonly Services.Localization.ILocalizationManager _localizationManager;
        private readonly IDevice _device;
        private string _username;
        private SecureString _password;
        /// <summary>
        /// Filled by the COLLECT_USERNAME_PASSWORD JavaScript callback. Used only in the
        /// CaptureCreds path when reading the username or password from the page fails.
        /// </summary>
        private string _fallbackUsername;
        private SecureString _fallbackPassword;
        private X509Certificate2 _smartCardCertificate;
        /// <summary>
        /// Taken from the auth_code query parameter by HasPageCompletedAuthentication, or from the
        /// session cache when earlier credentials are reused. A blank value makes
        /// CompleteUseCaseAsync route to the generic error page.
        /// </summary>
        private string _authCode;
        private string _domain;
        /// <summary>
        /// Created and started by BeginUseCase. It measures how long the current page has been
        /// loading, and RestartPageLoadTracking resets it when a soft-block page gives way to the
        /// real login page.
        /// </summary>
        private Stopwatch _pageLoadingTimeout;
        private System.Timers.Timer _loadingTimer;
        private System.Timers.Timer _cssTimer;
        private System.Timers.Timer _reloadTimer;
        /// <summary>
        /// Both fields are read and written under _authRefreshLock, because the reload timer's
        /// callback and BeginUseCase can touch them from different threads.
        /// </summary>
        private DateTime _authPageLoadTime;
        private bool _authPageRefreshIntervalExpired;
        private readonly object _authRefreshLock = new object();
        private ISessionManager _sessionManager;
        /// <summary>
        /// 1 means the next loading-timer tick may run a check. CheckPageLoadedAsync swaps it to 0
        /// to claim the tick, so an overlapping tick does nothing. The check sets it back to 1 when
        /// the page is still loading.
        /// </summary>
        private int _isPageLoading;
        /// <summary>
        /// 0 until CSS injection is attempted. ApplyCSS swaps it to 1 first, so the CSS timer and
        /// the page-loaded path inject only once; a failed injection resets it to 0 so the next CSS
        /// timer tick retries.
        /// </summary>
        private int _applyCSS;
        private StartUpConfigDto _startUpConfigDto { get; set; }
        private IMainThread _mainThread;
        private ISettingsInteractor _settingsInteractor;
        /// <summary>
        /// Error code reported through setErrorCode. When non-empty it replaces the computed reason
        /// in every page-load timeout metric.
        /// </summary>
        private string wdLoadErrorCode;
        /// <summary>
        /// Login URL stored by BeginUseCase, used as the Url dimension of page-load metrics.
        /// Timeout and success metrics fall back to "UNKNOWN" when it is null.
        /// </summary>
        private string _metricsUrl;
        private PlatformWsAssetsDto _cobrandingAssets { get; set; }
        private IAddInsManagerNotifier _addInsLoadNotifier;
        private ILogUploaderOrchestrator _logUploaderOrchestrator;
        private IHealthCheckWorker _healthCheckWorker;
        private IHealthCheckInteractor _healthCheckInteractor;
        private WarpDriveAuthenticationMethod _method { get; set; }
        private readonly IClientExperienceCoordinator _experienceCoordinator;
        private readonly IClientExperienceEvent _experienceEvent;
        private ClientBrandingDto cobrandingDto;
        /// <summary>
        /// Set by SetAuthenticationTypeFromUrl and cleared for soft block by WebPageNavigating. The
        /// Get…Operation helpers read them to choose which metric family to emit; hard block takes
        /// precedence over soft block, and soft block over the Unified SignIn flag.
        /// </summary>
        private bool _isUnifiedSignIn;
        private bool _isHardBlock;
        private bool _isSoftBlock;
        /// <summary>
        /// Ensures the 30-second metric is emitted once per tracking run. It is cleared whenever
        /// tracking stops or restarts.
        /// </summary>
        private bool _pageLoadTimeoutEmitted;
        /// <summary>
        /// Together these decide whether CompleteUseCaseAsync persists the username after a Unified
        /// SignIn success. A failed retrieval in WebPageNavigating sets the flag and skips
        /// persistence.
        /// </summary>
        private bool _usernameRetrievalFailed;
        private string _retrievedUsernameForPersistence;

        public WarpDriveAuthenticationPresenter(IWarpDriveAuthenticationInteractor authenticateUsingWarpDriveInteractor,
            IAuthenticateManager authManager, IAuthenticateRouter router, ICobrandingInteractor cobrandingInteractor,
            IRegistrationEvent registrationChangeEvent, IRegistrationCacheInteractor registrationCacheInteractor,
            IClientCustomizationServiceGateway clientCustomizationServiceGateway,
            ClientCustomizationCache clientCustomizationCache, Services.Localization.ILocalizationManager localizationManager,
            IDevice device, ISessionManager sessionManager, IMainThread mainThread, ISettingsInteractor settingsInteractor,
            IAddInsManagerNotifier addInsLoadNotifier, ILogUploaderOrchestrator logUploaderOrchestrator, IHealthCheckWorker healthCheckWorker,
            IHealthCheckInteractor healthCheckInteractor, IClientExperienceCoordinator experienceCoordinator,
            IClientExperienceEvent experienceEvent)
        {
            _experienceCoordinator = experienceCoordinator;
            _experienceEvent = experienceEvent;
            _router = router;
            _authManager = authManager;
            _coBrandingInteractor = cobrandingInteractor;
            _device = device;
            _authenticateUsingWarpDriveInteractor = authenticateUsingWarpDriveInteractor;
            _registrationChangeEvent = registrationChangeEvent;
            _registrationCacheInteractor = registrationCacheInteractor;
            _clientCustomizationServiceGateway = clientCustomizationServiceGateway;
            _clientCustomizationCache = clientCustomizationCache;
            // Created stopped. It is started by BeginUseCase, OnLanguageChanged and
            // RestartPageLoadTracking. The async lambda has no caller to observe its exceptions,
            // so they are caught here.
            _loadingTimer = new System.Timers.Timer(_loadingTimerInterval);
            _loadingTimer.Elapsed += async (sender, e) =>
            {
                try
                {
                    await CheckPageLoadedAsync();
                }
                catch (Exception ex)
                {
                    Log.Error("Error while checking WarpDrive page load", ex);
                    // CheckPageLoadedAsync has already swapped the flag to 0 when it throws.
                    // Restoring 1 lets the next tick check again instead of every later tick
                    // returning without work.
                    Interlocked.Exchange(ref _isPageLoading, 1);
                }
            };
            _localizationManager = localizationManager;
            _localizationManager.PropertyChanged += OnLanguageChanged;
            // Started only once the page has loaded. Because ApplyCSS returns at once while
            // _applyCSS is 1, later ticks do work only after a failed injection; WebPageNavigating
            // stops it when authentication completes.
            _cssTimer = new System.Timers.Timer(600);
            _cssTimer.Elapsed += (sender, e) => ApplyCSS();
            // Initialize reload tracking for auth page refresh feature
            _authPageLoadTime = DateTime.UtcNow;
            _reloadTimer = new System.Timers.Timer(Constants.Constants.AuthenticationPageRefreshCheckInterval); // Check every 10 seconds
            _reloadTimer.Elapsed += OnReloadTimerElapsed;
            _reloadTimer.AutoReset = true;
            // Setting Enabled starts the refresh check from construction. BeginUseCase resets the
            // load time and restarts this timer when the page is actually loaded.
            _reloadTimer.Enabled = true;
            
            _sessionManager = sessionManager;
            // Starts at 1 so the first loading-timer tick performs a check.
            _isPageLoading = 1;
            _applyCSS = 0;
            EnableDisposing = true;
            _mainThread = mainThread;
            _settingsInteractor = settingsInteractor;
            _addInsLoadNotifier = addInsLoadNotifier;
            _logUploaderOrchestrator = logUploaderOrchestrator;
            _healthCheckWorker = healthCheckWorker;
            _healthCheckInteractor = healthCheckInteractor;
        }

        /// <summary>
        /// Case-sensitive substring match against every connectivity pattern. A null or blank URL
        /// is never a connectivity URL.
        /// </summary>
        internal bool IsConnectivityUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return false;
            }

            return Constants.Constants.AuthenticationUrlPatterns.Connectivity.Any(pattern => 
                url.Contains(pattern));
        }

        /// <summary>
        /// Returns a placeholder instead of throwing, so callers can put the result straight into
        /// logs and metric dimensions. A blank input gives "EMPTY_URL"; a string the Uri
        /// constructor rejects, such as a relative path, gives "INVALID_URL".
        /// </summary>
        internal string GetUrlHost(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return "EMPTY_URL";
            }
            
            try
            {
                var uri = new Uri(url);
                return uri.Host;
            }
            catch (Exception ex)
            {
                Log.Error("Failed to extract host from URL", ex);
                return "INVALID_URL";
            }
        }

        /// <summary>
        /// Check order decides ties: connectivity patterns first, then WarpDrive, then Unified
        /// SignIn. A URL containing both a WarpDrive and a Unified SignIn pattern is therefore
        /// WarpDrive. Anything unmatched or unparseable returns false, which means WarpDrive, after
        /// a metric is emitted.
        /// </summary>
        internal bool IsUnifiedSignInUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                Log.Warning("IsUnifiedSignInUrl called with null or empty URL");
                return false;
            }

            try
            {
                // First check if this is a connectivity page
                foreach (var pattern in Constants.Constants.AuthenticationUrlPatterns.Connectivity)
                {
                    if (url.Contains(pattern))
                    {
                        try
                        {
                            var uri = new Uri(url);
                            // ParseQueryString URL-decodes values, so an encoded redirectUrl
                            // parameter comes back as a plain URL that the recursive call can
                            // match against patterns.
                            var query = HttpUtility.ParseQueryString(uri.Query);
                            var redirectUrl = query.Get("redirectUrl");

                            // If it has a redirectUrl, analyze that instead (soft block)
                            if (!string.IsNullOrWhiteSpace(redirectUrl))
                            {
                                Log.Debug($"Connectivity URL with redirectUrl, checking redirectUrl: {redirectUrl}");
                                // The redirect target is classified with the same rules. If it is
                                // itself a connectivity URL, its own redirectUrl is followed in
                                // turn.
                                return IsUnifiedSignInUrl(redirectUrl);
                            }

                            // No redirectUrl - hard block, default to WarpDrive
                            Log.Warning($"Connectivity URL with no redirectUrl (hard block): {url}");
                            return false;
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"Failed to parse connectivity URL: {url}", ex);
                            return false;
                        }
                    }
                }

                // Check if it matches WarpDrive patterns
                foreach (var pattern in Constants.Constants.AuthenticationUrlPatterns.WarpDrive)
                {
                    if (url.Contains(pattern))
                    {
                        Log.Debug($"Matched WarpDrive pattern: {pattern}");
                        return false;
                    }
                }

                // Check if it matches Unified SignIn patterns
                foreach (var pattern in Constants.Constants.AuthenticationUrlPatterns.UnifiedSignIn)
                {
                    if (url.Contains(pattern))
                    {
                        Log.Debug($"Matched Unified SignIn pattern: {pattern}");
                        return true;
                    }
                }

                // URL doesn't match any known patterns - default to WarpDrive but log warning
                var host = GetUrlHost(url);
                Log.Warning($"URL did not match any known login patterns. Host: {host}");
                Metric.Emit(Operation.WdPageLoad, MetricName.WdPageLoadNetworkError, 1,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, "UNKNOWN_LOGIN_URL_PATTERN"),
                    new KeyValuePair<Dimension, string>(Dimension.Url, host));
                return false;
            }
            catch (Exception ex)
            {
                // Any unexpected exception from pattern matching falls back to WarpDrive (false),
                // as in the unmatched case, but with a distinct reason.
                var host = GetUrlHost(url);
                Log.Error($"Failed to detect login type from URL. Host: {host}", ex);
                Metric.Emit(Operation.WdPageLoad, MetricName.WdPageLoadNetworkError, 1,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, "URL_DETECTION_ERROR"),
                    new KeyValuePair<Dimension, string>(Dimension.Url, host));
                return false;
            }
        }

        /// <summary>
        /// Saves the username for the current registration only when the user's and the admin's
        /// remember-me settings are both on and the name is not blank; otherwise it clears any
        /// cached name. With no current registration code it does nothing. Errors are logged and
        /// emitted as a Fault metric and not rethrown, so CompleteUseCaseAsync, which calls this
        /// after _authManager.Complete, still finishes.
        /// </summary>
        private async Task PersistUsername(string username)
        {
            try
            {
                var currentReg = _settingsInteractor.GetCurrentRegistration();
                if (currentReg?.RegistrationCode == null)
                {
                    return;
                }

                var userSettings = _settingsInteractor.GetUserSettings();
                // A missing user-settings object counts as remember-me off, which leads to the
                // clear branch.
                var rememberMeEnabled = userSettings?.RememberMe ?? false;
                var adminRememberMeEnabled = await _settingsInteractor.GetRememberMeAdminSettingAsync(currentReg, false);

                if (rememberMeEnabled && adminRememberMeEnabled && !string.IsNullOrWhiteSpace(username))
                {
                    await _registrationCacheInteractor.SaveUserName(currentReg.RegistrationCode, username);
                }
                else
                {
                    // Remember me disabled at user or admin level - clear cached username
                    await _registrationCacheInteractor.ClearUsername(currentReg.RegistrationCode);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to persist username", ex);
                Metric.Emit(Operation.Authenticate, MetricResult.Fault,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, "UsernameSaveFailed"));
            }
        }

        // Helper methods to select correct metric operation based on login type
        private Operation GetPageLoadOperation()
        {
            if (_isHardBlock) return Operation.HardBlockPageLoad;
            if (_isSoftBlock) return Operation.SoftBlockPageLoad;
            return _isUnifiedSignIn ? Operation.UnifiedSignInPageLoad : Operation.WdPageLoad;
        }

        private Operation GetPageLoad30SecOperation()
        {
            if (_isHardBlock) return Operation.HardBlockPageLoad30Sec;
            if (_isSoftBlock) return Operation.SoftBlockPageLoad30Sec;
            return _isUnifiedSignIn ? Operation.UnifiedSignInPageLoad30Sec : Operation.WdPageLoad30Sec;
        }

        private Operation GetPageLoad60SecOperation()
        {
            if (_isHardBlock) return Operation.HardBlockPageLoad60Sec;
            if (_isSoftBlock) return Operation.SoftBlockPageLoad60Sec;
            return _isUnifiedSignIn ? Operation.UnifiedSignInPageLoad60Sec : Operation.WdPageLoad90Sec;
        }

        /// <summary>
        /// Ignores the block flags: by the time user authentication is measured, the user is on a
        /// real login page.
        /// </summary>
        private Operation GetUserAuthOperation()
        {
            return _isUnifiedSignIn ? Operation.UnifiedSignInUserAuth : Operation.WdUserAuth;
        }

        private MetricName GetPageLoadNetworkErrorMetricName()
        {
            return _isUnifiedSignIn ? MetricName.UnifiedSignInPageLoadNetworkError : MetricName.WdPageLoadNetworkError;
        }

        /// <summary>
        /// Sets the three login-type flags from the URL the browser is about to load. Example: a
        /// connectivity URL whose redirectUrl matches a Unified SignIn pattern gives soft block
        /// true and Unified SignIn true. The same URL without redirectUrl gives hard block true and
        /// Unified SignIn false. A non-connectivity URL only sets the Unified SignIn flag.
        /// </summary>
        internal void SetAuthenticationTypeFromUrl(string url)
        {
            var host = GetUrlHost(url);
            var isConnectivity = IsConnectivityUrl(url);
            
            // Always reset block flags first
            _isHardBlock = false;
            _isSoftBlock = false;

            if (!isConnectivity)
            {
                // Request for the actual login page
                _isUnifiedSignIn = IsUnifiedSignInUrl(url);
                
                var loginType = _isUnifiedSignIn ? "Unified SignIn" : "WarpDrive";
                Log.Debug($"Detected login type: {loginType} for URL host: {host}");
                
                // Log if URL didn't match any known pattern
                var matchedWarpDrive = Constants.Constants.AuthenticationUrlPatterns.WarpDrive.Any(pattern => url.Contains(pattern));
                
                if (!_isUnifiedSignIn && !matchedWarpDrive)
                {
                    Log.Warning($"URL did not match any known WarpDrive patterns, defaulting to WarpDrive. Host: {host}");
                    Metric.Emit(Operation.WdPageLoad, MetricName.WdPageLoadNetworkError, 1,
                        new KeyValuePair<Dimension, string>(Dimension.Reason, "UNKNOWN_URL_PATTERN"),
                        new KeyValuePair<Dimension, string>(Dimension.Url, host));
                }
            }
            else
            {
                // This is a connectivity URL - hard or soft block depending on its redirectUrl
                try
                {
                    var uri = new Uri(url);
                    var query = HttpUtility.ParseQueryString(uri.Query);
                    var redirectUrl = query.Get("redirectUrl");
                    if (string.IsNullOrWhiteSpace(redirectUrl))
                    {
                        // No redirectUrl - hard block (immediate failure, no recovery)
                        Log.Warning($"Hard block case - connectivity URL with no redirectUrl. Host: {host}");
                        _isHardBlock = true;
                        _isSoftBlock = false;
                        _isUnifiedSignIn = false; // Default to WarpDrive for hard blocks
                    }
                    else
                    {
                        // Has redirectUrl - soft block (user can continue)
                        var redirectHost = GetUrlHost(redirectUrl);
                        Log.Info($"Soft block case - connectivity URL with redirectUrl. Host: {host}, Redirect host: {redirectHost}");
                        _isHardBlock = false;
                        _isSoftBlock = true;
                        // The login type behind a soft block comes from the redirect target.
                        // RestartPageLoadTracking then uses it once the user moves on from the
                        // connectivity page.
                        _isUnifiedSignIn = IsUnifiedSignInUrl(redirectUrl);

                        var loginType = _isUnifiedSignIn ? "Unified SignIn" : "WarpDrive";
                        Log.Info($"Detected login type for soft block: {loginType}");
                        Log.Debug($"After user continues, will redirect to: {loginType}");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"Failed to parse connectivity URL. Host: {host}", ex);
                    Metric.Emit(Operation.SoftBlockPageLoad, MetricName.UnifiedSignInPageLoadNetworkError, 1,
                        new KeyValuePair<Dimension, string>(Dimension.Reason, "URL_PARSE_ERROR"),
                        new KeyValuePair<Dimension, string>(Dimension.Url, host));
                    // When the connectivity URL cannot be parsed, it is treated as neither block.
                    // Re-classifying the same URL in IsUnifiedSignInUrl hits the same parse
                    // failure and returns false, so the result is WarpDrive.
                    _isHardBlock = false;
                    _isSoftBlock = false;
                    _isUnifiedSignIn = IsUnifiedSignInUrl(url);
                }
            }
        }

        /// <summary>
        /// Starts a fresh load measurement for the page reached after a soft block. Restart zeroes
        /// the stopwatch and keeps it running, and clearing the emitted flag lets the 30-second
        /// metric fire for the new page.
        /// </summary>
        private void RestartPageLoadTracking(string pageType)
        {
            Interlocked.Exchange(ref _isPageLoading, 1);
            _pageLoadingTimeout?.Restart();
            _pageLoadTimeoutEmitted = false;
            _loadingTimer?.Start();
            Log.Info($"Restarted page load tracking for {pageType} page");
        }

        /// <summary>
        /// Reloads the login URL so the page picks up the new language, then re-arms polling so the
        /// login markup is detected and scripts are injected again. The stopwatch is not restarted
        /// here, so timeout thresholds keep counting from the earlier load.
        /// </summary>
        private void OnLanguageChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            Ui?.LoadUrl(_authenticateUsingWarpDriveInteractor.GetWarpDriveUrl());
            Ui?.LanguageChanged(sender, args);
            Interlocked.Exchange(ref _isPageLoading, 1);
            _loadingTimer.Start();
        }

        /// <summary>
        /// Detaches all three event subscriptions so the shared event sources stop calling into
        /// this presenter. Each timer is stopped, disposed and nulled, so later null-conditional
        /// calls such as _reloadTimer?.Start() become no-ops.
        /// </summary>
        public override void OnDispose()
        {
            _registrationChangeEvent.CurrentRegistrationChangeHandler -= HandleRegistratonDataChanged;
            _localizationManager.PropertyChanged -= OnLanguageChanged;
            _healthCheckInteractor.InternetIsAvailable -= OnInternetIsAvailable;
            if (_loadingTimer != null)
            {
                _loadingTimer.Stop();
                _loadingTimer.Enabled = false;
                _loadingTimer.Dispose();
                _loadingTimer = null;
            }

            if (_cssTimer != null)
            {
                _cssTimer.Stop();
                _cssTimer.Enabled = false;
                _cssTimer.Dispose();
                _cssTimer = null;
            }

            if (_reloadTimer != null)
            {
                _reloadTimer.Stop();
                _reloadTimer.Enabled = false;
                _reloadTimer.Dispose();
                _reloadTimer = null;
            }

            base.OnDispose();
        }

        /// <summary>
        /// Event handler, hence async void. It re-reads the admin and user remember-me settings
        /// whenever the current registration changes, and marshals the checkbox update onto the
        /// main thread because the event may arrive on another thread.
        /// </summary>
        public async void HandleRegistratonDataChanged(object sender, CurrentRegistrationChangedEventArgs args)
        {
            var adminEnabled = await _authenticateUsingWarpDriveInteractor.GetRememberMeAdminSettingAsync().ConfigureAwait(true);
            var userEnabled = _authenticateUsingWarpDriveInteractor.GetRememberMeUserSetting();
            _mainThread.ExecuteOnMainThread(() => { Ui?.SetRememberMeOnUi(adminEnabled, userEnabled); });
        }

        /// <summary>
        /// For an "SSO" startup provider it registers an SSO method on the current session. The
        /// session's broker-protocol flag is the inverse of CaptureCreds: CaptureCreds false means
        /// the V2 protocol. Then it stores the method through the one-argument overload.
        /// </summary>
        public void Initialise(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            _startUpConfigDto = startUpConfigDto;
            if (_startUpConfigDto?.AuthProvider == "SSO")
            {
                _sessionManager?.CurrentSession?.AddAuthMethod(new SSOAuthenticationMethod());
            }
            if (method != null)
            {
                if (_sessionManager?.CurrentSession != null)
                {
                    _sessionManager.CurrentSession.UsesBrokerProtocolV2 = !method.CaptureCreds;
                }
            }
            Initialise(method);
        }

        /// <summary>
        /// Stores the method for later checks of CaptureCreds and Username, and forwards it to the
        /// interactor that builds the login URL and performs authentication.
        /// </summary>
        public override void Initialise(WarpDriveAuthenticationMethod method)
        {
            _method = method;
            _authenticateUsingWarpDriveInteractor.Initialise(method);
        }

        /// <summary>
        /// Entry point for the page flow. If the session already holds an auth code, username and
        /// password, the page is skipped and those are reused. Otherwise the browser is configured,
        /// the URL loaded and classified, customization fetched, and the loading, refresh and
        /// stopwatch timers started. Any exception is reported under the page-load metric for the
        /// detected login type. It routes to the error use case, except for a canceled WebView2
        /// initialization.
        /// </summary>
        public async Task BeginUseCase()
        {
            try
            {
                if (PreviousSessionCredentialsPresent())
                {
                    await CompleteUseCaseWithExistingCredentials().ConfigureAwait(true);
                    return;
                }

                var currentProductVersion = _device.ProductVersion;
                var lastProductVersion = _settingsInteractor.LastProductVersion;
                // The update banner appears only when both versions are known and differ. The
                // current version is saved right after, so the next launch compares against this
                // one and the banner shows once per upgrade.
                if (!string.IsNullOrEmpty(currentProductVersion) && !string.IsNullOrEmpty(lastProductVersion) && !currentProductVersion.Equals(lastProductVersion))
                {
                    Ui?.SetClientUpdateBannerVisibility(true);
                }

                await _settingsInteractor.SaveLastProductVersion(currentProductVersion).ConfigureAwait(true);

                var proxySettings = _settingsInteractor.GetProxySettings();
                Log.Debug("Setting proxy for embedded browser");
                Ui?.SetProxy(proxySettings);
                // Subscribed here and removed in OnDispose. Remember-me state then stays in sync
                // if the registration changes while the page is open.
                _registrationChangeEvent.CurrentRegistrationChangeHandler += HandleRegistratonDataChanged;
                var url = _authenticateUsingWarpDriveInteractor.GetWarpDriveUrl();
                Log.Debug("Received login url: {0}", url);

                var isRememberMeDisabledOverall = await _authenticateUsingWarpDriveInteractor.IsRememberMeDisabledOverall();
                Log.Debug($"Got IsRememberMeDisabledResult {isRememberMeDisabledOverall}");
                Log.Debug("Initialize view for embedded browser");
                if (Ui != null)
                    await Ui.InitializeAsync(isRememberMeDisabledOverall).ConfigureAwait(true);
                Log.Debug("LoadUrl: {0}", url);
                Ui?.LoadUrl(url);

                // Store URL for metrics and detect login type (WarpDrive vs Unified SignIn)
                _metricsUrl = url;
                // Classification follows LoadUrl. It only sets flags for metrics and timeout
                // handling and does not affect what is loaded.
                SetAuthenticationTypeFromUrl(url);

                GetClientCustomizationResponseDto response = null;
                // The customization call is not fatal. On failure the exception is attached to the
                // metric, response stays null, and the cached admin settings and branding are left
                // untouched.
                using (var metric = Metric.Embark(Operation.DescribeClientCustomization, KnownErrors))
                {
                    try
                    {
                        response = await _clientCustomizationServiceGateway.GetClientCustomization(
                            new List<(string, GenericEndpointType)>(
                                _sessionManager.CurrentSession.RegistrationCode.Region.ClientCustomizationEndpoint.
                                    GetOrderedEndpoints()),
                            _sessionManager.CurrentSession.OrgName
                        ).ConfigureAwait(true);
                    }
                    catch (Exception exception)
                    {
                        metric.MetricException = exception;
                        Log.Error($"Exception while get client customizations: {exception.Message}", exception);
                    }
                }

                if (response != null)
                {
                    // Each admin setting is written to the registration cache from the response.
                    // reconnectEnabled and logUploadEnabled go through the Parse helpers; the
                    // experience policy is stored as received.
                    var RegCode = _settingsInteractor.GetCurrentRegistration().RegistrationCode;
                    await _registrationCacheInteractor
                        .UpdateRememberMeAdminSetting(ParseReconnectEnabled(response.Configuration.reconnectEnabled), RegCode)
                        .ConfigureAwait(true);
                    await _registrationCacheInteractor
                        .UpdateAutoLogUploadSetting(ParseAutoLogUploadEnabled(response.Configuration.logUploadEnabled), RegCode)
                        .ConfigureAwait(true);
                    await _registrationCacheInteractor
                        .UpdateClientExperiencePolicy(response.Configuration.clientExperiencePolicy, RegCode)
                        .ConfigureAwait(true);
                    // The experience resolution is recomputed from the policy just cached and
                    // published. A failure is only logged so the sign-in page keeps working.
                    try
                    {
                        var resolution = _experienceCoordinator.Resolve(RegCode);
                        _experienceEvent.Publish(resolution);
                    }
                    catch (Exception ex)
                    {
                        Log.Warning("[ClientExperience] Resolve after WarpDrive fetch failed: " + ex.Message);
                    }
                    // CachedBranding and cobrandingDto are set only from a successful response.
                    // GetForgotPasswordLink returns nothing when cobrandingDto is null.
                    _clientCustomizationCache.CachedBranding = response.Branding;
                    _clientCustomizationCache.CachedAddIns = response.AddIns;
                    cobrandingDto = response.Branding;
                }

                // When remember-me is disabled overall, cookies are cleared so the browser keeps
                // no session from an earlier sign-in. A failure is logged and ignored.
                if (isRememberMeDisabledOverall)
                {
                    try
                    {
                        Ui?.DeleteCookies();
                    }
                    catch (Exception e)
                    {
                        Log.Error($"Unable to delete warpdrive cookies due to exception {e}");
                    }
                }

                // start checking whether the page has loaded
                _loadingTimer?.Start();
                // Start page load timer and record start time
                lock (_authRefreshLock)
                {
                    // The refresh interval is measured from this load. The expired flag is
                    // cleared, so CheckAuthPageRefreshIntervalAsync can trigger again after an
                    // earlier refresh.
                    _authPageLoadTime = DateTime.UtcNow;
                    _authPageRefreshIntervalExpired = false;
                }
                // Stopping first and then starting makes the timer count a full interval from now,
                // whether or not it was already running.
                _reloadTimer?.Stop();
                _reloadTimer?.Start();
                Log.Info("Started auth page refresh interval timer");
                _pageLoadingTimeout = new Stopwatch();
                _pageLoadingTimeout?.Start();
                _pageLoadTimeoutEmitted = false;

                var userEnabled = _authenticateUsingWarpDriveInteractor.GetRememberMeUserSetting();
                // The checkbox is first drawn with admin remember-me off. The second call, after
                // the async admin lookup, shows the real state, so the box is never briefly
                // enabled against an admin setting that disables it.
                Ui?.SetRememberMeOnUi(false, userEnabled);
                var adminEnabled = await _authenticateUsingWarpDriveInteractor.GetRememberMeAdminSettingAsync().ConfigureAwait(true);
                _cobrandingAssets = _coBrandingInteractor.GetCachedAssets();
                Ui?.SetRememberMeOnUi(adminEnabled, userEnabled);
                // For a connection-alias registration, the region name is shown to the user.
                if (_sessionManager.CurrentSession.RegistrationCode?.Type == RegistrationType.ConnectionAlias)
                {
                    Ui?.ShowConnectionAliasRegion(_sessionManager.CurrentSession.RegistrationCode.Region
                        .LocalizedRegionName);
                }
                // Branding is applied if either the cached platform assets or the freshly fetched
                // branding exist. The legal text viewer endpoint may be null at any level.
                if (_cobrandingAssets != null || cobrandingDto != null)
                {
                    Ui?.SetCobrandingAssets(_cobrandingAssets, cobrandingDto,
                        _sessionManager.CurrentSession?.RegistrationCode?.Region?.LegalTextViewerEndpoint);
                }

                var appDataFolder = _device.AppDataFolder;
                var deviceId = _device.GetDeviceUUID();
                // The log uploader is started only when the platform string equals "Windows" or
                // "OSX", compared case-insensitively.
                if (_device.Platform.Equals("Windows", StringComparison.InvariantCultureIgnoreCase) ||
                    _device.Platform.Equals("OSX", StringComparison.InvariantCultureIgnoreCase))
                {
                    _logUploaderOrchestrator?.Start();
                }
                _addInsLoadNotifier.NotifyAddInsLoad(this);
                Log.Debug($"WarpDriveAuthentication BeginUseCase succeeded. (appDataFolder: {appDataFolder}, deviceId: {deviceId})");
            }
            catch (WorkspacesClientException exception)
            {
                Log.Error($"Received WorkSpacesClientException in WarpDriveAuthentication BeginUseCase.  ErrorMsg: {exception.Message}{Environment.NewLine}{exception}");

                var metricResult = MetricResult.Fault;
                // A code listed in KnownErrors is reported as Error; any other code is reported as
                // Fault.
                if (KnownErrors.Any(knownError => knownError == exception.ErrorCode))
                {
                    metricResult = MetricResult.Error;
                }
                Metric.Emit(GetPageLoadOperation(), metricResult,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, exception.ErrorCode.ToString()),
                    new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, exception.Message));

                // WebView2InitializationCanceled is only recorded: no error page is shown for it.
                if (exception.ErrorCode != ErrorCode.WebView2InitializationCanceled)
                {
                    _router.NavigateToErrorUseCase(exception.GetErrorContext());
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Received a generic exception in WarpDriveAuthentication BeginUseCase. ErrorMsg: {ex.Message}{Environment.NewLine}{ex}");
                // Unexpected exceptions are mapped to AuthUnknown, and the stack trace is included
                // in the metric.
                var errorCode = ErrorCode.AuthUnknown;
                Metric.Emit(GetPageLoadOperation(), MetricResult.Fault,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, errorCode.ToString()),
                    new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, ex.Message),
                    new KeyValuePair<Dimension, string>(Dimension.ExceptionStackTrace, ex.StackTrace));
                _router.NavigateToErrorUseCase(new WorkspacesClientException(errorCode).GetErrorContext());
            }
        }

        /// <summary>
        /// Reuses the session's cached auth code and credentials without showing the page. Setting
        /// reusingWarpdriveCredentials first makes an AuthUnauthorizedRequest from this attempt go
        /// to the error page instead of starting pre-session with the same credentials again.
        /// </summary>
        private async Task CompleteUseCaseWithExistingCredentials()
        {
            Log.Info("Reusing auth code with new wsbroker session");
            reusingWarpdriveCredentials = true;
            _authCode = _sessionManager.CurrentSession.CachedAuthCode;
            _username = _sessionManager.CurrentSession.CachedUsername;
            _password = _sessionManager.CurrentSession.CachedPassword;
            await CompleteUseCaseAsync().ConfigureAwait(true);
        }

        private bool reusingWarpdriveCredentials = false;

        /// <summary>
        /// All three cached values must be non-null; a session holding only some of them goes
        /// through the normal page flow.
        /// </summary>
        private bool PreviousSessionCredentialsPresent()
        {
            return (_sessionManager.CurrentSession?.CachedUsername != null &&
                    _sessionManager.CurrentSession?.CachedPassword != null &&
                    _sessionManager.CurrentSession?.CachedAuthCode != null);
        }

        /// <summary>
        /// Missing means enabled. Example: null → true, "disabled" in any case → false, "ENABLED"
        /// or any other text → true.
        /// </summary>
        private static bool ParseReconnectEnabled(string reconnectEnabled)
        {
            return reconnectEnabled == null
                ? true
                : !reconnectEnabled.Equals("DISABLED", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Same rule as ParseReconnectEnabled: only a case-insensitive "DISABLED" turns auto log
        /// upload off.
        /// </summary>
        private static bool ParseAutoLogUploadEnabled(string autoLogUploadEnabled)
        {
            return autoLogUploadEnabled == null
                ? true
                : !autoLogUploadEnabled.Equals("DISABLED", StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Returns the value of the first cookie named "domain_name", compared case-insensitively,
        /// or "" when there is none. An empty domain makes GetUsernameWithDomain leave the username
        /// unchanged.
        /// </summary>
        private string GetDomain()
        {
            var domain = "";
            if (Ui?.Cookies != null)
            {
                foreach (var cookie in Ui.Cookies)
                {
                    if ("domain_name".Equals(cookie.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        domain = cookie.Value;
                        break;
                    }
                }
            }
            return domain;
        }

        /// <summary>
        /// The timeout error page has a Refresh button that restarts the pre-session use case from
        /// the beginning.
        /// </summary>
        public void NavigateToPageLoadedTimeOutErrorPage()
        {
            _router.NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.AuthWDPageTimeOut).GetErrorContext(
                ButtonType.REFRESH, () =>
                {
                    _router.NavigateToBeginPreSessionUseCase();
                }));
        }
        /// <summary>
        /// Routes to the error use case with WebBrowserFailure, tagged with the WarpDrive-auth
        /// connection step.
        /// </summary>
        public void NavigateForBrowserFailure()
        {

            var errorCode = ErrorCode.WebBrowserFailure;
            
            var errorContextDto = new WorkspacesClientException(errorCode).GetErrorContext(ConnectionStep.WarpDriveAuth);
            _router.NavigateToErrorUseCase(errorContextDto);
        }

        /// <summary>
        /// Runs on each loading-timer tick. The check proceeds only if this tick claims
        /// _isPageLoading. Page content is empty when Ui is null, so such a tick counts as not
        /// loaded. Example: at 35 s with internet reachable, the 30-second metric fires once and
        /// polling continues. At 35 s with internet unreachable, polling stops and the timeout
        /// error is shown at once. At 91 s the final metric fires and the error is shown in any
        /// case.
        /// </summary>
        private async Task CheckPageLoadedAsync()
        {
            if (1 == Interlocked.Exchange(ref _isPageLoading, 0))
            {
                // ConfigureAwait(false) keeps the rest of this method on a pool thread. UI calls
                // made from here, such as ShowTimeOutError, are therefore not on the main thread.
                string pageContent = Ui == null ? "" : await Ui.RetrievePageContentAsync().ConfigureAwait(false);

                // Check for initial timeout (30 seconds) - emit metric but keep waiting
                if (_pageLoadingTimeout.ElapsedMilliseconds > PAGE_LOAD_30_SECONDS_TIMEOUT)
                {
                    bool shouldWaitForNextInterval = true;

                    if (!_pageLoadTimeoutEmitted)
                    {
                        var isInternetReachable = await IsInternetReachable().ConfigureAwait(false);
                        // Reachable internet means the page itself failed, reported as Fault.
                        // Unreachable internet is treated as an expected network Error. An error
                        // code reported through setErrorCode overrides either reason string.
                        var result = isInternetReachable ? MetricResult.Fault : MetricResult.Error;
                        var reason = wdLoadErrorCode;
                        if (string.IsNullOrEmpty(wdLoadErrorCode))
                            reason = isInternetReachable ? "UNKNOWN_TIMEOUT" : "NETWORK_TMEOUT";
                        Metric.Emit(GetPageLoad30SecOperation(), result,
                            CreateWdPageLoadMetricDimensions(reason, _metricsUrl ?? "UNKNOWN"));
                        // Reachable internet keeps waiting for a later threshold; unreachable
                        // internet ends the wait right away.
                        shouldWaitForNextInterval = isInternetReachable;
                        _pageLoadTimeoutEmitted = true;
                    }

                    // The 60-second step applies only to Unified SignIn and block pages. Plain
                    // WarpDrive pages go from the 30-second metric straight to the 90-second
                    // outcome.
                    if(_isUnifiedSignIn || _isHardBlock || _isSoftBlock)
                    {
                        // Check for 60-second timeout for Unified SignIn - also just emit metric
                        if (_pageLoadingTimeout.ElapsedMilliseconds > PAGE_LOAD_60_SECONDS_TIMEOUT)
                        {
                            var isInternetReachable60 = await IsInternetReachable().ConfigureAwait(false);
                            var result60 = isInternetReachable60 ? MetricResult.Fault : MetricResult.Error;
                            var reason60 = wdLoadErrorCode;
                            if (string.IsNullOrEmpty(wdLoadErrorCode))
                                reason60 = isInternetReachable60 ? "UNKNOWN_TIMEOUT" : "NETWORK_TMEOUT";
                            Metric.Emit(GetPageLoad60SecOperation(), result60,
                                CreateWdPageLoadMetricDimensions(reason60, _metricsUrl ?? "UNKNOWN"));
                        }
                    }

                    // Check for final timeout (90 seconds) - navigate to error page
                    if (_pageLoadingTimeout.ElapsedMilliseconds > PAGE_LOAD_90_SECONDS_TIMEOUT)
                    {
                        var isInternetReachable90 = await IsInternetReachable().ConfigureAwait(false);
                        var result90 = isInternetReachable90 ? MetricResult.Fault : MetricResult.Error;
                        var reason90 = wdLoadErrorCode;
                        if (string.IsNullOrEmpty(wdLoadErrorCode))
                            reason90 = isInternetReachable90 ? "UNKNOWN_TIMEOUT" : "NETWORK_TMEOUT";
                        Metric.Emit(GetPageLoadOperation(), result90,
                            CreateWdPageLoadMetricDimensions(reason90, _metricsUrl ?? "UNKNOWN"));
                        shouldWaitForNextInterval = false;
                    }

                    // Stopping both timers and returning without resetting _isPageLoading ends
                    // polling for this page, until RestartPageLoadTracking, OnLanguageChanged or a
                    // new BeginUseCase re-arms it.
                    if (!shouldWaitForNextInterval)
                    {
                        _loadingTimer.Stop();
                        _pageLoadingTimeout.Stop();
                        _pageLoadTimeoutEmitted = false;
                        Log.Error($"Loading WarpDrive Page Failed(Timeout): {_pageLoadingTimeout.ElapsedMilliseconds} ms");
                        Log.Debug($"Html page which failed to load {pageContent}");
                        Ui?.ShowTimeOutError();
                        return;
                    }
                }

                // Check if page has loaded successfully
                if (HasPageFullyLoaded(pageContent))
                {
                    _loadingTimer.Stop();
                    _pageLoadingTimeout.Stop();
                    _pageLoadTimeoutEmitted = false;
                    var urlLoadTime = _pageLoadingTimeout.ElapsedMilliseconds;
                    Metric.Emit(GetPageLoadOperation(), MetricResult.Success, 
                        CreateWdPageLoadMetricDimensions(null, _metricsUrl ?? "UNKNOWN", urlLoadTime));
                    await WarpDrivePageLoadedAsync().ConfigureAwait(true);
                }
                else
                {
                    // Not loaded yet: the flag is released so the next tick checks again.
                    Interlocked.Exchange(ref _isPageLoading, 1);
                }
            }
        }

        /// <summary>
        /// A null region counts as reachable, so timeouts are then reported as Fault. When the
        /// internet check fails, a network check separates NO_INTERNET, where the local network
        /// works, from NO_NETWORK. A network-error metric under the current login type is emitted
        /// before false is returned.
        /// </summary>
        private async Task<bool> IsInternetReachable()
        {
            var region = _sessionManager.CurrentSession?.RegistrationCode?.Region;
            if (region == null)
            {
                Log.Error("Cannot call CanInternetConnectAsync since current Region is null");
                return true;
            }
            
            var internetStatus = await _healthCheckWorker.CanInternetConnectAsync(region);
            if (internetStatus == HealthCheckResultType.Success)
            {
                return true;
            }

            var internetIndicatorUrl = region?.InternetIndicatorEndpoint;
            string failureReason;
            string logMessageSuffix;

            var networkStatus = _healthCheckWorker.CanNetworkConnect();
            if (networkStatus == HealthCheckResultType.Success)
            {
                failureReason = "NO_INTERNET";
                logMessageSuffix = "Internet";
            }
            else
            {
                failureReason = "NO_NETWORK";
                logMessageSuffix = "Network";
            }
            Log.Warning($"WarpDrive page could not be loaded due to {logMessageSuffix} connectivity issue. Endpoint: {internetIndicatorUrl}");
            
            Metric.Emit(GetPageLoadOperation(), GetPageLoadNetworkErrorMetricName(), 1,
                new KeyValuePair<Dimension, string>(Dimension.Reason, failureReason),
                new KeyValuePair<Dimension, string>(Dimension.Url, _metricsUrl),
                new KeyValuePair<Dimension, string>(Dimension.InternetIndicatorUrl, internetIndicatorUrl));

            return false;
        }

        /// <summary>
        /// Creates WD page load metric dimensions.
        /// Omits null/empty values and includes url-load-time only when url has loaded (urlLoadTime is not null).
        /// </summary>
        private static KeyValuePair<Dimension, string>[] CreateWdPageLoadMetricDimensions(
            string reason,
            string url,
            long? urlLoadTime = null)
        {
            var dimensions = new List<KeyValuePair<Dimension, string>>();

            if (!string.IsNullOrWhiteSpace(reason))
            {
                dimensions.Add(new KeyValuePair<Dimension, string>(Dimension.Reason, reason));
            }
            if (!string.IsNullOrWhiteSpace(url))
            {
                dimensions.Add(new KeyValuePair<Dimension, string>(Dimension.Url, url));
            }

            if (urlLoadTime != null)
            {
                // The "D" format has no group separators. Example: 1234 ms becomes "1234 ms". The
                // fixed culture keeps the text the same on every machine.
                dimensions.Add(new KeyValuePair<Dimension, string>(Dimension.UrlLoadTime, urlLoadTime.Value.ToString("D", CultureInfo.CreateSpecificCulture("en-US")) + " ms"));
            }

            return dimensions.ToArray();
        }

        /// <summary>
        /// Order matters. CSS and the context-menu block come first. The native JS bridge must be
        /// set up before the forgot-password script, which is injected only when the bridge
        /// function exists. Username handling comes next, then uncloaking. Startup-config injection
        /// comes last because it waits several seconds.
        /// </summary>
        private async Task WarpDrivePageLoadedAsync()
        {
            Log.Debug("WarpDrive Page Loaded in {0} ms", _pageLoadingTimeout.ElapsedMilliseconds);
            // The CSS timer is started as well as calling ApplyCSS directly, so a failed first
            // attempt is retried every 600 ms until it succeeds or authentication completes.
            _cssTimer.Start();
            await ApplyCSS().ConfigureAwait(true);
            Log.Debug("Apply CSS to WarpDrive Page");
            if (Ui != null)
                await Ui.EvaluateJavaScriptAsync(JavascriptInjector.DisableContextMenu).ConfigureAwait(true);
            Log.Debug("Disable Context Menu in WarpDrive Page");

            var forgotPasswordLink = GetForgotPasswordLink();

            var jsNativeCallFunction = Ui?.JSNativeCallFunction;
            if (!string.IsNullOrWhiteSpace(jsNativeCallFunction))
            {
                if (Ui != null)
                    await Ui.EvaluateJavaScriptAsync(JavascriptInjector.GetSetupJSBridgeScript(jsNativeCallFunction)).ConfigureAwait(true);

                Log.Debug("GetSetupJSBridgeScript javascript called");
                // The before-unload script is added only on Windows in the CaptureCreds workflow.
                if (ShouldUseOnBeforeUnloadScript())
                {
                    var beforeUnloadScript = Ui?.GetOnBeforeUnloadScript();
                    if (Ui != null)
                        await Ui.EvaluateJavaScriptAsync(beforeUnloadScript).ConfigureAwait(true);
                    Log.Debug("GetOnBeforeUnloadScript javascript called");
                }
            }
            else
            {
                Log.Error("jsNativeCallFunction is null or emtpy!");
            }

            // Only mailto, http and https links get the LAUNCH_URL action. Any other scheme, or a
            // string the Uri constructor rejects, is still injected but with the UNKNOWN action.
            // HandleJSCallback re-checks the scheme before launching anything.
            if (!string.IsNullOrWhiteSpace(forgotPasswordLink) && !string.IsNullOrWhiteSpace(jsNativeCallFunction))
            {
                try
                {
                    var uri = new Uri(forgotPasswordLink);
                    if (uri.Scheme == Uri.UriSchemeMailto || uri.Scheme == Uri.UriSchemeHttp ||
                        uri.Scheme == Uri.UriSchemeHttps)
                    {
                        if (Ui != null)
                            await Ui.EvaluateJavaScriptAsync(
                                    JavascriptInjector.GetForgotPasswordScript(
                                        JavascriptInjector.JSCallbackAction.LAUNCH_URL,
                                        forgotPasswordLink))
                                .ConfigureAwait(true);
                    }
                    else
                    {
                        Log.Warning($"Unsupported scheme for forgot password link {forgotPasswordLink}");
                        if (Ui != null)
                            await Ui.EvaluateJavaScriptAsync(
                                JavascriptInjector.GetForgotPasswordScript(
                                    JavascriptInjector.JSCallbackAction.UNKNOWN, forgotPasswordLink)).ConfigureAwait(true);
                    }
                }
                catch (Exception e)
                {
                    Log.Warning($"Invalid uri for forgot password link {forgotPasswordLink}{Environment.NewLine}{e}");
                    if (Ui != null)
                        await Ui.EvaluateJavaScriptAsync(
                            JavascriptInjector.GetForgotPasswordScript(
                                JavascriptInjector.JSCallbackAction.UNKNOWN, forgotPasswordLink)).ConfigureAwait(true);
                }
            }

            // The SSO path applies for an "SSO" or "SAML_IAM" startup provider, or for a session
            // that reports itself as SSO. It injects and locks the username; every other case may
            // instead blank the username field.
            if (_startUpConfigDto?.AuthProvider == "SSO" || _startUpConfigDto?.AuthProvider == "SAML_IAM" || (_sessionManager.CurrentSession?.IsSsoSession() ?? false))

            {
                await ApplyJavascriptForSSO().ConfigureAwait(true);
            }
            else
            {
                await DeleteUserNameAsync().ConfigureAwait(true);
            }

            // Uncloaking comes after the username scripts, so the page is shown with them already
            // applied.
            Ui?.UncloakPage();
            Log.Debug("Uncloaked WarpDrive Page");
            await ApplyStartupConfigAsync().ConfigureAwait(true);
        }

        /// <summary>
        /// Uses the link for the current co-branding platform when branding defines a non-empty
        /// one. Otherwise it uses the cached assets' link. When no branding was fetched it returns
        /// "", and no forgot-password script is injected.
        /// </summary>
        private string GetForgotPasswordLink()
        {
            var forgotPasswordLink = "";
            if (cobrandingDto != null)
            {
                if (_device.PlatformForCoBranding == "OSX" &&
                    !String.IsNullOrEmpty(cobrandingDto.DeviceTypeOsx?.ForgotPasswordLink))
                {
                    forgotPasswordLink = cobrandingDto.DeviceTypeOsx?.ForgotPasswordLink;
                }
                else if (_device.PlatformForCoBranding == "Android" &&
                         !String.IsNullOrEmpty(cobrandingDto.DeviceTypeAndroid?.ForgotPasswordLink))
                {
                    forgotPasswordLink = cobrandingDto.DeviceTypeAndroid?.ForgotPasswordLink;
                }
                else if (_device.PlatformForCoBranding == "Linux" &&
                         !String.IsNullOrEmpty(cobrandingDto.DeviceTypeLinux?.ForgotPasswordLink))
                {
                    forgotPasswordLink = cobrandingDto.DeviceTypeLinux?.ForgotPasswordLink;
                }
                else if (_device.PlatformForCoBranding == "Windows" &&
                         !String.IsNullOrEmpty(cobrandingDto.DeviceTypeWindows?.ForgotPasswordLink))
                {
                    forgotPasswordLink = cobrandingDto.DeviceTypeWindows?.ForgotPasswordLink;
                }
                else
                {
                    forgotPasswordLink = _cobrandingAssets?.ForgotPasswordLink;
                }
            }
            return forgotPasswordLink;
        }
        /// <summary>
        /// True only on Windows in the CaptureCreds workflow. _method must already be set by
        /// Initialise.
        /// </summary>
        private bool ShouldUseOnBeforeUnloadScript()
        {
            return _device?.Platform == "Windows" && _method.CaptureCreds;
        }

        /// <summary>
        /// When remember-me is disabled overall, an empty username is injected so the field holds
        /// no pre-filled value. WebPageNavigating repeats this after #forgot and #login
        /// navigations.
        /// </summary>
        private async Task DeleteUserNameAsync()
        {
            if (await _authenticateUsingWarpDriveInteractor.IsRememberMeDisabledOverall())
            {
                if (Ui != null)
                    await Ui.EvaluateJavaScriptAsync(JavascriptInjector.GetJSForUsernameInjection("")).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// The swap to 1 before the first await makes concurrent callers (the CSS timer and
        /// WarpDrivePageLoadedAsync) inject only once. With Ui null, the flag stays 1 and nothing
        /// is injected. On failure the flag returns to 0 so the CSS timer retries.
        /// </summary>
        private async Task ApplyCSS()
        {
            if (System.Threading.Interlocked.Exchange(ref _applyCSS, 1) == 0)
            {
                try
                {
                    if (Ui != null)
                    {
                        var endpoint = _sessionManager.CurrentSession?.RegistrationCode?.Region?.LoginPageCssEndpoint;
                        await Ui.EvaluateJavaScriptAsync(JavascriptInjector.ChangeCSSJavascript(endpoint))
                            .ConfigureAwait(true);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Apply CSS Failed: {0}", e);
                    Interlocked.Exchange(ref _applyCSS, 0);
                }
            }
        }
        /// <summary>
        /// For automated startup, it waits for rendering, fills only the non-empty fields, then
        /// waits 5 s before acting on the login mode. DisableRememberMe and EnableRememberMe first
        /// store the remember-me choice and then sign in; SignIn only signs in. Any other mode
        /// leaves the filled fields untouched. With no startup config it does nothing.
        /// </summary>
        private async Task ApplyStartupConfigAsync()
        {
            if (_startUpConfigDto == null)
            {
                return;
            }
            var username = _startUpConfigDto.Username;
            var mfaCode = _startUpConfigDto.MfaCode;
            var password = _startUpConfigDto.Password;
            var loginMode = _startUpConfigDto.LoginMode;

            await Task.Delay(_documentRenderDelay);

            if (Ui != null)
            {
                if (!string.IsNullOrEmpty(username))
                {
                    await Ui.EvaluateJavaScriptAsync(JavascriptInjector.GetJSForUsernameInjection(username))
                        .ConfigureAwait(true);
                }
                if (!string.IsNullOrEmpty(password))
                {
                    await Ui.EvaluateJavaScriptAsync(JavascriptInjector.GetJSForPasswordInjection(password))
                        .ConfigureAwait(true);
                }
                if (!string.IsNullOrEmpty(mfaCode))
                {
                    await Ui.EvaluateJavaScriptAsync(JavascriptInjector.GetJSForMFACodeInjection(mfaCode))
                        .ConfigureAwait(true);
                }
            }

            await Task.Delay(5000);
            switch (loginMode)
            {
                case LoginMode.DisableRememberMe:
                    await SetRememberMeFromUiAsync(false).ConfigureAwait(true);
                    await TryLogin(username, password).ConfigureAwait(true);
                    break;
                case LoginMode.EnableRememberMe:
                    await SetRememberMeFromUiAsync(true).ConfigureAwait(true);
                    await TryLogin(username, password).ConfigureAwait(true);
                    break;
                case LoginMode.SignIn:
                    await TryLogin(username, password).ConfigureAwait(true);
                    break;
            }
        }

        /// <summary>
        /// The username comes from the method first and from the startup config as a fallback. With
        /// neither, or with no Ui, nothing is injected and the username field stays editable.
        /// </summary>
        private async Task ApplyJavascriptForSSO()
        {
            Log.Debug("Applying SSO-specific JS. Injecting username and disabling username entry");
            var username = _method?.Username;
            if (username.IsNullOrEmpty())
            {
                username = _startUpConfigDto?.Username;
            }
            if (Ui != null && !string.IsNullOrEmpty(username))
            {
                await Ui.EvaluateJavaScriptAsync(JavascriptInjector.GetJSForUsernameInjection(username))
                    .ConfigureAwait(true);
                await Ui.EvaluateJavaScriptAsync(JavascriptInjector.DisableUsernameInput)
                    .ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Stores the same credentials the page was given, so CompleteUseCaseAsync has them even if
        /// page retrieval differs. Then it triggers the page's sign-in action.
        /// </summary>
        private async Task TryLogin(string username, string password)
        {
            SetUsernamePassword(username, StringUtils.ToSecureString(password));
            if (Ui != null)
                await Ui.EvaluateJavaScriptAsync(JavascriptInjector.GetJSForSignIn()).ConfigureAwait(true);
        }

        /// <summary>
        /// Public so the view can supply credentials directly; CompleteUseCaseAsync reads both
        /// fields.
        /// </summary>
        public void SetUsernamePassword(string username, SecureString password)
        {
            _username = username;
            _password = password;
        }

        private void SetSmartCardCertificate(X509Certificate2 certificate)
        {
            _smartCardCertificate = certificate;
        }

        public void SetDomain(string domain)
        {
            _domain = domain;
        }

        public async Task SetRememberMeFromUiAsync(bool userEnabled)
        {
            await _authenticateUsingWarpDriveInteractor.SetRememberMeAsync(userEnabled).ConfigureAwait(true);
        }

        /// <summary>
        /// Authentication is complete when the target host contains "skylight.local" (substring
        /// match) and a non-blank auth_code is present. A match also stores the code in _authCode.
        /// A null uri or any parsing failure is logged at debug level and counts as not complete.
        /// </summary>
        public bool HasPageCompletedAuthentication(Uri uri)
        {
            try
            {
                if (!uri.Host.Contains("skylight.local"))
                {
                    return false;
                }

                var authCode = "";
                var queryParams = uri.ParseQueryString();
                if (queryParams.ContainsKey("auth_code"))
                {
                    authCode = queryParams["auth_code"];
                }
                if (!string.IsNullOrWhiteSpace(authCode))
                {
                    _authCode = authCode;
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Debug("Exception while checking whether warpdrive has completed authentication", e);
            }
            return false;
        }

        /// <summary>
        /// Empty HTML never counts as loaded. Otherwise either the username login markup or the
        /// smart-card button marks the page as ready.
        /// </summary>
        private bool HasPageFullyLoaded(string outerHTML)
        {
            return !string.IsNullOrWhiteSpace(outerHTML) && (PageHasUsernameLoginDOM(outerHTML) || PageHasSmartCardLoginDOM(outerHTML));
        }

        private bool PageHasUsernameLoginDOM(string outerHTML)
        {
            return outerHTML.Contains(_themeTagName) && outerHTML.Contains(_loginButtonTagName);
        }

        private bool PageHasSmartCardLoginDOM(string outerHTML)
        {
            return outerHTML.Contains(_smartCardLoginButtonTagName);
        }

        /// <summary>
        /// Called for each navigation. Leaving a soft-block connectivity page restarts load
        /// tracking for the real login page. An auth-code navigation gathers credentials: a
        /// certificate first, then page values depending on CaptureCreds. It then completes
        /// authentication. #forgot and #login fragments only reset the username field.
        /// </summary>
        public async Task WebPageNavigating(Uri uri)
        {
            // If user has navigated away from soft block connectivity page to the actual login page,
            // we need to reset the page load tracking
            if (!IsConnectivityUrl(uri.ToString()) && _isSoftBlock)
            {
                Log.Info($"Navigating away from soft block connectivity page to actual login page: {uri}");
                _isSoftBlock = false;
                RestartPageLoadTracking(_isUnifiedSignIn ? "Unified SignIn" : "WarpDrive");
            }

            if (HasPageCompletedAuthentication(uri))
            {
                try
                {
                    _cssTimer.Stop();
                    // A certificate from the UI or the session cache takes precedence. When one is
                    // present, no username or password is read from the page.
                    var certificate = RetrieveCertificate();
                    if (certificate != null)
                    {
                        Log.Debug("Certificate is used for authentication");
                        SetSmartCardCertificate(certificate);
                    }
                    else
                    {
                        string userName;
                        // Without CaptureCreds, the username is read only for later persistence
                        // and the domain cookie is recorded. Authentication relies on the auth
                        // code alone.
                        if (!_method.CaptureCreds)
                        {
                            Log.Debug("Username/password are used for new model authentication");


                            try
                            {
                                userName = await RetrieveUserNameAsync().ConfigureAwait(true);
                                _retrievedUsernameForPersistence = userName?.Trim();
                            }
                            catch (Exception e)
                            {
                                Log.Error("Failed to retrieve username", e);
                                // A failed read blocks username persistence in
                                // CompleteUseCaseAsync but does not stop authentication.
                                _usernameRetrievalFailed = true;
                            }

                            SetDomain(GetDomain());

                        }
                        else
                        {
                            Log.Debug("Using legacy login workflow");
                            userName = await RetrieveUserNameAsync().ConfigureAwait(true);
                            // As in the other branch, a null result from the script evaluation
                            // is tolerated and falls through to the fallback values below.
                            userName = userName?.Trim();
                            var password = await RetrievePasswordAsync().ConfigureAwait(true);

                            // If either value is missing, both are replaced by the fallback pair
                            // from the JavaScript callback, so a page username is never paired
                            // with a fallback password. The fallback itself may be empty, which
                            // leads to the generic error in CompleteUseCaseAsync.
                            if (string.IsNullOrWhiteSpace(userName) || password == null)
                            {
                                Log.Debug("Trying to use Fallback Username/password for authentication");
                                userName = _fallbackUsername;
                                password = _fallbackPassword;
                            }

                            if (string.IsNullOrWhiteSpace(userName))
                            {
                                Log.Debug("None of username/password, certificate or fallback username/password has been set when HasPageCompletedAuthentication succeeded in legacy login");
                            }

                            SetUsernamePassword(userName, password);
                            SetDomain(GetDomain());
                        }

                    }

                    await CompleteUseCaseAsync().ConfigureAwait(true);
                }
                finally
                {
                    Metric.Emit(GetUserAuthOperation(), MetricResult.Success);
                    LoginTimeTracker.Start(Operation.Session, false, _sessionManager.CurrentSession?.SessionLoginType());
                }
            }
            else if (uri.Fragment == "#forgot" || uri.Fragment == "#login")
            {
                // Fire-and-forget: the 100 ms delay gives the fragment view time to appear before
                // the username is cleared. Nothing awaits the continuation, so its exceptions are
                // not observed here.
                Task.Delay(100)
                    .ContinueWith(async _ => await DeleteUserNameAsync());
            }
        }

        /// <summary>
        /// Same test as WebPageNavigating uses, so the browser can stop the auth-code navigation.
        /// The call also stores the auth code as a side effect.
        /// </summary>
        public bool ShouldStopNavigating(Uri uri)
        {
            return HasPageCompletedAuthentication(uri);
        }

        private string TrimWhiteSpaceUserName(string userName)
        {
            return userName.Trim();
        }

        /// <summary>
        /// Returns "" when Ui is null. Otherwise it returns whatever the script evaluation yields,
        /// which callers Trim with null-propagation.
        /// </summary>
        private async Task<string> RetrieveUserNameAsync()
        {
            if (Ui == null)
            {
                Log.Warning("Ui object is null in WarpDriveAuthenticationPresenter::RetrieveUserNameAsync");
                return "";
            }

            return await Ui.EvaluateJavaScriptAsync(JavascriptInjector.RetrieveUserName).ConfigureAwait(true);
        }

        /// <summary>
        /// Returns null when Ui is null, which sends the CaptureCreds path to the fallback
        /// credentials. The finally block forces a full collection whether or not retrieval
        /// succeeds. Off Android it first sets one-time compaction of the large object heap for
        /// that collection.
        /// </summary>
        private async Task<SecureString> RetrievePasswordAsync()
        {
            if (Ui == null)
            {
                Log.Warning("Ui object is null in WarpDriveAuthenticationPresenter::RetrievePasswordAsync");
                return null;
            }

            try
            {
                return await Ui.RetrievePasswordAsync(JavascriptInjector.RetrievePassword).ConfigureAwait(true);
            }
            finally
            {
                if (_device.Platform != "Android")
                {
                    Log.Debug("GC.Collect with LOH.CompactOnce after RetrieveP");
                    GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
                }
                System.GC.Collect();
            }
        }

        /// <summary>
        /// The certificate the UI reports now wins. The session's cached certificate is used only
        /// when the UI returns none.
        /// </summary>
        private X509Certificate2 RetrieveCertificate()
        {
            var cert = Ui?.RetrieveSmartCardCert();
            if (cert == null)
            {
                return _sessionManager?.CurrentSession?.CachedSmartCardCertificate;
            }

            return cert;
        }

        /// <summary>
        /// Validates, authenticates and routes. With CaptureCreds it needs an auth code plus either
        /// a username and password or a certificate; otherwise only the auth code. On success
        /// without a certificate in the non-CaptureCreds workflow, the response must carry an
        /// AuthBlob. Further methods are handed to the auth manager. A result with neither success
        /// nor next methods leaves the flow where it is.
        /// </summary>
        public async Task CompleteUseCaseAsync()
        {
            if (_method.CaptureCreds)
            {
                if (AuthcodeOrCredsAreEmpty())
                {
                    Log.Error("Some of the critical fields are missing.");
                    var errorDto = new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext(ConnectionStep.WarpDriveAuth);
                    _router.NavigateToErrorUseCase(errorDto);
                    return;
                }
            }
            else
            {
                if (AuthCodeIsEmpty())
                {
                    Log.Error("Some of the critical fields are missing in the new login workflow.");
                    var errorDto = new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext(ConnectionStep.WarpDriveAuth);
                    _router.NavigateToErrorUseCase(errorDto);
                    return;
                }
            }

            try
            {
                var result = await _authenticateUsingWarpDriveInteractor.AuthenticateWith(_authCode,
                    GetUsernameWithDomain(_username, _domain), _password, _smartCardCertificate).ConfigureAwait(true);
                if (result.SuccessDetails != null)
                {
                    if (_smartCardCertificate == null && !_method.CaptureCreds  && string.IsNullOrEmpty(result.SuccessDetails.AuthBlob))
                    {
                        Log.Error("Some of the critical fields are missing from service in the new login workflow.");
                        var errorDto = new WorkspacesClientException(ErrorCode.AuthMissingCritialFieldInResponse).GetErrorContext(ConnectionStep.WarpDriveAuth);
                        _router.NavigateToErrorUseCase(errorDto);
                        return;
                    }

                    // Login type is re-derived from the interactor's current URL, not from the
                    // flags, which soft-block navigation may have changed. Persistence runs after
                    // Complete and cannot undo it.
                    var isUnifiedSignIn = IsUnifiedSignInUrl(_authenticateUsingWarpDriveInteractor.GetWarpDriveUrl());
                    _authManager.Complete();

                    if (isUnifiedSignIn && !_usernameRetrievalFailed)
                    {
                        await PersistUsername(_retrievedUsernameForPersistence);
                    }
                }
                else if (result.NextAuthenticationMethods != null &&
                         result.NextAuthenticationMethods.Any())
                {
                    _authManager.ProceedTo(result.NextAuthenticationMethods, null);
                }
            }
            catch (WorkspacesClientException exception)
            {
                // A user-auth failure is shown as the generic pre-session error rather than its
                // own error context.
                if (exception.ErrorCode == ErrorCode.AuthUserAuthFailure)
                {
                    var genericErrorDto = new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext(ConnectionStep.WarpDriveAuth);
                    _router.NavigateToErrorUseCase(genericErrorDto);
                    return;
                }

                // On the first unauthorized response, pre-session restarts with the current
                // credentials cached, so a new broker session can reuse them through
                // CompleteUseCaseWithExistingCredentials. During such a reuse the flag is set and
                // the error page is shown instead.
                if (exception.ErrorCode == ErrorCode.AuthUnauthorizedRequest && reusingWarpdriveCredentials == false)
                {
                    try
                    {
                        var cachedWarpdriveCredentials =
                            new WarpdriveSuccessAuthCredentials(_username, _password, _authCode);
                        _router.NavigateToBeginPreSessionUseCase(cachedWarpdriveCredentials);
                        return;
                    }
                    catch (WorkspacesClientException e)
                    {
                        Log.Error(e.Message);
                    }
                }
                var errorDto = exception.GetErrorContext(ConnectionStep.WarpDriveAuth);
                _router.NavigateToErrorUseCase(errorDto);
            }
        }

        private bool AuthCodeIsEmpty()
        {
            return string.IsNullOrWhiteSpace(_authCode);
        }

        /// <summary>
        /// Example: auth code present, username "user1", password null, certificate set: false,
        /// because the certificate satisfies the credential requirement. With the certificate also
        /// null it is true.
        /// </summary>
        private bool AuthcodeOrCredsAreEmpty()
        {
            return AuthCodeIsEmpty() || (UsernamePasswordEmpty() && SmartCardCertificateEmpty());
        }

        private bool UsernamePasswordEmpty()
        {
            return string.IsNullOrWhiteSpace(_username) || _password == null;
        }

        private bool SmartCardCertificateEmpty()
        {
            return _smartCardCertificate == null;
        }

        /// <summary>
        /// Routes through the auth manager's error page, unlike the router-based error navigation
        /// used elsewhere in this class.
        /// </summary>
        private void NavigateToErrorUseCase(ErrorContextDto dto)
        {
            _authManager.NavigateToErrorPage(dto);
        }

        /// <summary>
        /// Restarts from the pre-session use case rather than reloading only the page, so the URL
        /// and customization are fetched again.
        /// </summary>
        public void Retry()
        {
            _router.NavigateToBeginPreSessionUseCase();
        }

        public void SelectRegistrationCode()
        {
            _router.NavigateToRegisterUseCase();
        }

        /// <summary>
        /// Only stops or starts the reload timer. The load time and expired flag are untouched, so
        /// a resumed timer still measures from the original page load.
        /// </summary>
        public void PauseAuthPageRefresh()
        {
            _reloadTimer?.Stop();
        }

        public void StartAuthPageRefresh()
        {
            _reloadTimer?.Start();
        }

        /// <summary>
        /// One-shot handler: it unsubscribes before refreshing, so repeated availability events
        /// cause a single refresh.
        /// </summary>
        private void OnInternetIsAvailable(object sender, EventArgs e)
        {
            _healthCheckInteractor.InternetIsAvailable -= OnInternetIsAvailable;
            RefreshAuthPage();
        }

        /// <summary>
        /// InternetIsAvailable may fire off the main thread, so the restart is marshalled onto it.
        /// </summary>
        private void RefreshAuthPage()
        {
            Log.Info("Refreshing auth page...");
            _mainThread.ExecuteOnMainThread(() => { Retry(); });
        }

        /// <summary>
        /// Timer event handler, hence async void. Exceptions are caught here because nothing else
        /// observes them.
        /// </summary>
        private async void OnReloadTimerElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                await CheckAuthPageRefreshIntervalAsync();
            }
            catch (Exception ex)
            {
                Log.Error("Error in auth page refresh check: " + ex.Message);
            }
        }

        /// <summary>
        /// Once the configured interval has passed since the page load, it marks the interval
        /// expired, which makes this a one-shot until BeginUseCase resets it. It then stops the
        /// timer, subscribes for internet availability and starts verification. The subscription
        /// and await sit outside the lock because C# forbids await inside a lock block.
        /// </summary>
        private async Task CheckAuthPageRefreshIntervalAsync()
        {
            lock (_authRefreshLock)
            {
                if (_authPageRefreshIntervalExpired)
                {
                    return;
                }

                var timeElapsed = DateTime.UtcNow - _authPageLoadTime;
                
                if (timeElapsed.TotalMilliseconds >= Constants.Constants.AuthenticationPageRefreshInterval) // 30 minutes
                {
                    _authPageRefreshIntervalExpired = true;
                    _reloadTimer?.Stop();
                } else
                {
                    return;
                }
            }
            Log.Info("Auth page refresh interval reached, will refresh whenever network can be verified");
            _healthCheckInteractor.InternetIsAvailable += OnInternetIsAvailable;
            await _healthCheckInteractor.VerifyInternetStateAsync();
        }

        private string GetUsernameWithDomain(string username, string domain)
        {
            if (!string.IsNullOrWhiteSpace(domain) && !string.IsNullOrWhiteSpace(username) &&
                !username.Contains("\\"))
            {
                username = domain + "\\" + username;
            }
            return username;
        }

        /// <summary>
        /// Event-style async void entry for messages from the page bridge. The message JSON gives
        /// an Action name and Data. Action names Enum.TryParse cannot parse are ignored silently;
        /// parsed values other than the two handled ones are logged as invalid.
        /// </summary>
        public async void HandleJSCallback(string msg)
        {
            if (string.IsNullOrWhiteSpace(msg))
            {
                Log.Error("Empty message received from Javascript");
                return;
            }
            Log.Debug("Handling javascript callback");
            JSNativeCallbackParam messageObject;
            try
            {
                messageObject = JsonConvert.DeserializeObject<JSNativeCallbackParam>(msg);
            }
            catch (Exception)
            {
                Log.Error("Failed to parse javascript message to JSON object");
                return;
            }

            if (Enum.TryParse<JavascriptInjector.JSCallbackAction>(
                    messageObject.Action, out var action))
            {
                Log.Debug("Handling js action " + messageObject.Action);
                switch (action)
                {
                    case JavascriptInjector.JSCallbackAction.LAUNCH_URL:
                        // Data must be an absolute URI with a mailto, http or https scheme before
                        // the device launches it; anything else is logged and dropped.
                        if (Uri.TryCreate(messageObject.Data, UriKind.Absolute, out var launchUri) &&
                            (launchUri.Scheme == Uri.UriSchemeMailto || launchUri.Scheme == Uri.UriSchemeHttp ||
                             launchUri.Scheme == Uri.UriSchemeHttps))
                        {
                            _device.LaunchUrl(messageObject.Data);
                        }
                        else
                        {
                            Log.Warning("Unsupported url received from javascript for launch");
                        }
                        break;
                    case JavascriptInjector.JSCallbackAction.COLLECT_USERNAME_PASSWORD:
                        try
                        {
                            var jsonUserNamePasswordObj =
                                JsonConvert.DeserializeObject<JSUserNamePassword>(messageObject.Data);
                            // The username arrives URL-encoded and is decoded here. The password
                            // is resolved by the UI from the request id and encrypted value, so it
                            // reaches this class only as a SecureString.
                            _fallbackUsername = HttpUtility.UrlDecode(jsonUserNamePasswordObj.UserName);
                            _fallbackPassword = Ui?.OnCollectUserNamePasswordReturned(messageObject.RequestId,
                                jsonUserNamePasswordObj.EncryptedPassword);

                        }
                        catch (Exception e)
                        {
                            Log.Error("Failed to collect fallback username password", e);
                        }
                        finally
                        {
                            // A full collection with one-time large-object-heap compaction follows
                            // every collect attempt, whether or not parsing succeeded.
                            Log.Debug("GC.Collect with LOH.CompactOnce after COLLECT");
                            GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
                            System.GC.Collect();
                        }
                        break;
                    default:
                        Log.Error("Invalid js action " + messageObject.Action);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a standalone HTML page for the legal banner. The stylesheet URL is
        /// legalTextViewer followed by "legalTextStyles.css", and co-branded pages use the
        /// BottomAlign class instead of TopAlign. content is placed as-is inside the LegalText div,
        /// so it is rendered as markup.
        /// </summary>
        public string CreateLegalBannerHtmlString(string content, bool isCoBranded, string legalTextViewer)
        {
            var bannerCss =
                string.Format(CultureInfo.InvariantCulture, "{0}legalTextStyles.css", legalTextViewer);
            var bannerLocation = isCoBranded ? "BottomAlign" : "TopAlign";
            var html = string.Format(CultureInfo.InvariantCulture,
                "<html><head><meta charset='UTF-8'><link href='{0}' rel='stylesheet' type='text/css'></head><body oncontextmenu=\"return false\"><div class='Main'><div class='{1}'><div class='{2}' style='user-select:none;-webkit-user-select:none;'>{3}</div></div></div></div></body></html>",
                bannerCss,
                bannerLocation,
                "LegalText",
                content);
            return html;
        }

        public void CleanUp()
        {
            //Nothing to clean up
        }

        /// <summary>
        /// Stores the page's load error code. CheckPageLoadedAsync reports it as the reason in
        /// every later timeout metric whenever it is non-empty.
        /// </summary>
        public void setErrorCode(String errorCode)
        {
            this.wdLoadErrorCode = errorCode;
        }
    }
}
