/*
 * Runs the single sign-on step of sign-in, from showing the identity provider's page to sending
 * the returned code to the broker. The presenter's BeginUseCase either authenticates at once with
 * a code and state taken from the startup config, or loads client customization, applies admin
 * settings, shows the sign-in URL and starts a timer that reloads a page left open too long. When
 * the page returns a code and state, CompleteUseCaseAsync passes them to the interactor. The
 * interactor builds SSO details from the method given to Initialise and the session's PKCE
 * verifier, then routes on to the next factor, completion or an error page. SSOUrl carries the
 * URL, state and provider between them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.Services.Localization;
using System.ComponentModel;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.LogUploader;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Utils;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using Newtonsoft.Json;
using RestSharp;
using System.Security.Cryptography;
using System.Linq;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication
{
    public interface ISSOAuthenticationPresenterOutput : IPresenterOutputBase
    {
        void SetSignInUrl(SSOUrl ssoInitiateUrl);

        void CleanAuthResources();

        void UncloakPage();

        void AuthFailed(string errorMessage);

        void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets, ClientBrandingDto cobrandingDto, string legalTextViewer);

        void ShowTimeOutError();

        void LanguageChanged(object sender, EventArgs args);

        void BringToFront();

        /// <summary>
        /// Default interface implementation that does nothing, so an output that has no update
        /// banner need not implement it.
        /// </summary>
        void SetClientUpdateBannerVisibility(bool isBannerVisible) { }
    }

    /// <summary>
    /// Interactor which deals with the SSO Authentication flow for old and new authentication flow
    /// </summary>
    public class SSOAuthenticationInteractor : ISSOAuthenticationInteractor
    {
        /// <summary>
        /// Shared authenticator that performs the broker call for both the SSO and reconnect paths.
        /// </summary>
        private readonly AuthenticateInteractor _authenticateInteractor;
        private readonly ISessionManagerWithUpdate _sessionManager;
        /// <summary>
        /// Set by Initialise and read by GetSSOUrl and AuthenticateWith, so Initialise must run
        /// first or both methods dereference null.
        /// </summary>
        private SSOAuthenticationMethod _method;

        public SSOAuthenticationInteractor(
            AuthenticateInteractor authenticateInteractor,
            ISessionManagerWithUpdate sessionManager)
        {
            _authenticateInteractor = authenticateInteractor;
            _sessionManager = sessionManager;
        }

        public void Initialise(SSOAuthenticationMethod method)
        {
            _method = method;
        }

        /// <summary>
        /// Copies URL, state and provider from the method given to Initialise. The presenter calls
        /// this both to load the page and to see whether the plugin reported an IDC provider.
        /// </summary>
        public SSOUrl GetSSOUrl()
        {
            // This sets the requested url
            var ssoUrl = new SSOUrl()
            {
                Url = _method.Url,
                State = _method.State,
                AuthProvider = _method.AuthProvider
            };
            return ssoUrl;
        }

        /// <param name="authProvider">"SSO" or "SAML_IAM" — passed through to the broker for session type routing</param>
        /// <exception cref="WorkspacesClientException"></exception>
        public async Task<AuthenticateResultDto> AuthenticateWith(string authCode, string state, string authProvider)
        {
            // The PKCE verifier comes from the current session, so it must be the one stored when
            // the sign-in URL was built for the same flow, or the code exchange cannot match.
            var details = new SSOAuthenticationDetails()
            {
                Token = authCode,
                State = state,
                PkceCodeVerifier = _sessionManager.CurrentSession.PkceCodeVerifier,
                AuthProvider = MapToWsBrokerAuthProvider(authProvider)
            };

            // Keeps a reference to the session as it is now, so the catch block clears the user
            // details cache on this same session object.
            var session = _sessionManager.CurrentSession;

            // Registers the method on the session before the call, and the catch below removes it,
            // so a failed attempt leaves no SSO method recorded.
            _sessionManager.CurrentSession.AddAuthMethod(_method);
            try
            {
                // The third argument is the SSO timeout in milliseconds, 10 seconds; the
                // reconnect path passes 5 seconds.
                return await _authenticateInteractor.Authenticate(details, _sessionManager.CurrentSession, Constants.Constants.SSOAuthApiTimeoutInMilliSeconds).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Every failure is logged, the cached user details are set to null, the method is
                // unregistered, and then `throw;` rethrows with the original stack for the
                // presenter to map to a page.
                Log.Debug(string.Format("Exception in auth call: {0}", ex));

                // Clear the signin details from memory as well.
                session.AddUserDetailsCache(null, null, null, null);
                _sessionManager.CurrentSession.RemoveAuthMethod(_method);
                throw;
            }
        }

        /// <summary>
        /// Maps the OAuth callback auth_provider param to the wsbroker authProvider value that
        /// determines session.type on the workspaces service/AuthZ side.
        /// "SAML_IAM" → SAML session. Everything else (SSO, unknown) → standard SSO session.
        /// </summary>
        private static string MapToWsBrokerAuthProvider(string authProvider)
        {
            // Null becomes "" and the value is trimmed and upper-cased with the invariant culture.
            // For example " saml_iam " gives "SAML_IAM" and "idc" gives "IDC", while null, "sso"
            // or any other value gives "SSO".
            switch ((authProvider ?? "").Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture))
            {
                case "SAML_IAM":
                    return "SAML_IAM";
                // IDC is also passed through as its own provider value, besides SAML_IAM.
                case "IDC":
                    return "IDC";
                default:
                    return "SSO";
            }
        }
    }

    /// <summary>
    /// This Presenter deals with the SingleSignOnCustomBrowserUseCase. It depends on SingleSignOnCustomBrowserView
    /// And implements PresenterInputSSOAuthentication.
    /// </summary>
    public class SSOAuthenticationPresenter : AuthenticatePresenterBase<SSOAuthenticationMethod, ISSOAuthenticationPresenterOutput>, ISSOAuthenticationPresenterInput
    {
        private readonly IAuthenticateRouter _router;
        private readonly IAuthenticateManager _authManager;
        private readonly ISSOAuthenticationInteractor _authenticateUsingSSOInteractor;
        private readonly ICobrandingInteractor _coBrandingInteractor;
        private readonly IClientCustomizationServiceGateway _clientCustomizationServiceGateway;
        /// <summary>
        /// Assets read from the cobranding cache at page load; the page gets them only when they
        /// are non-null.
        /// </summary>
        private PlatformWsAssetsDto _cobrandingAssets { get; set; }
        private readonly ClientCustomizationCache _clientCustomizationCache;
        private readonly ILocalizationManager _localizationManager;
        private ISettingsInteractor _settingsInteractor;
        private ILogUploaderOrchestrator _logUploaderOrchestrator;
        private readonly IDevice _device;
        private readonly IRegistrationCacheInteractor _registrationCacheInteractor;
        private readonly IMainThread _mainThread;
        private readonly IHealthCheckInteractor _healthCheckInteractor;
        private readonly IClientExperienceCoordinator _experienceCoordinator;
        private readonly IClientExperienceEvent _experienceEvent;
        /// <summary>
        /// Set once the refresh interval has passed, so later timer ticks return early and do not
        /// add another InternetIsAvailable handler. Both it and the load time are shared with the
        /// timer thread and are only touched under _authRefreshLock.
        /// </summary>
        private bool _authPageRefreshIntervalExpired;
        /// <summary>
        /// Fires on a thread-pool thread, because System.Timers.Timer has no SynchronizingObject
        /// set here. That is why the shared fields are locked and the reload is sent to the main
        /// thread.
        /// </summary>
        private System.Timers.Timer _reloadTimer;
        /// <summary>
        /// Start time that is compared against the refresh interval; it is set at construction and
        /// again whenever BeginUseCase shows the page.
        /// </summary>
        private DateTime _authPageLoadTime;
        private readonly object _authRefreshLock = new object();

        /// <summary>
        /// To store previous successful connection passed from WorkspaceConnectItemUseCase
        /// </summary>
        private StartUpConfigDto _startUpConfigDto;

        private ISessionManager _sessionManager;

        /// <summary>
        /// Code, state and provider come first from the startup config. Non-null arguments to
        /// CompleteUseCaseAsync overwrite them.
        /// </summary>
        string _ssoAuthCode;
        string _ssoAuthState;
        string _ssoAuthProvider;
        private bool reusingSSOCredentials;

        public SSOAuthenticationPresenter(
            ISSOAuthenticationInteractor authenticateUsingSSOInteractor,
            IAuthenticateManager authManager,
            IAuthenticateRouter router,
            ICobrandingInteractor cobrandingInteractor,
            IClientCustomizationServiceGateway clientCustomizationServiceGateway,
            ClientCustomizationCache clientCustomizationCache,
            ILocalizationManager localizationManager,
            ISessionManager sessionManager,
            ISettingsInteractor settingsInteractor,
            IDevice device,
            ILogUploaderOrchestrator logUploaderOrchestrator,
            IRegistrationCacheInteractor registrationCacheInteractor,
            IMainThread mainThread,
            IHealthCheckInteractor healthCheckInteractor,
            IClientExperienceCoordinator experienceCoordinator,
            IClientExperienceEvent experienceEvent)
        {
            _experienceCoordinator = experienceCoordinator;
            _experienceEvent = experienceEvent;
            _router = router;
            _authManager = authManager;
            _coBrandingInteractor = cobrandingInteractor;
            _clientCustomizationServiceGateway = clientCustomizationServiceGateway;
            _clientCustomizationCache = clientCustomizationCache;
            _authenticateUsingSSOInteractor = authenticateUsingSSOInteractor;
            _localizationManager = localizationManager;
            // This subscription and the InternetIsAvailable one are removed in OnDispose, so the
            // long-lived manager does not keep calling a disposed presenter.
            _localizationManager.PropertyChanged += OnLanguageChanged;
            _sessionManager = sessionManager;
            _settingsInteractor = settingsInteractor;
            _device = device;
            _logUploaderOrchestrator = logUploaderOrchestrator;
            _registrationCacheInteractor = registrationCacheInteractor;
            _mainThread = mainThread;
            _healthCheckInteractor = healthCheckInteractor;

            // The timer is enabled straight away, so the interval counts from construction until
            // BeginUseCase resets the start time.
            _authPageLoadTime = DateTime.UtcNow;

            // Reload timer which monitors time until max time for page load is reached
            _reloadTimer = new System.Timers.Timer(Constants.Constants.AuthenticationPageRefreshCheckInterval);
            _reloadTimer.Elapsed += OnReloadTimerElapsed;
            // AutoReset makes the check repeat every check interval until the refresh interval
            // expires or the timer is paused.
            _reloadTimer.AutoReset = true;
            _reloadTimer.Enabled = true;

            EnableDisposing = true;
        }

        private void OnLanguageChanged(object sender, PropertyChangedEventArgs args)
        {
            Ui?.LanguageChanged(sender, args);
        }

        public override void OnDispose()
        {
            // Removing the InternetIsAvailable handler covers the case where the interval expired
            // but connectivity was never confirmed before disposal.
            _localizationManager.PropertyChanged -= OnLanguageChanged;
            _healthCheckInteractor.InternetIsAvailable -= OnInternetIsAvailable;

            // The timer is nulled after Dispose, so the `?.` calls in the pause, start and expiry
            // paths do nothing afterwards instead of using a disposed timer.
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
        /// This Initialise is used to Initialise the use case when passed with StartUpConfigDto
        /// </summary>
        /// <param name="startUpConfigDto">Passed from CLI to Initialise use case - Support for IG Core</param>
        public void Initialise(SSOAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            // The startup config may be null. Then code, state and provider stay null and
            // BeginUseCase shows the interactive page.
            this._startUpConfigDto = startUpConfigDto;
            _ssoAuthCode = _startUpConfigDto?.SsoAuthCode;
            _ssoAuthState = _startUpConfigDto?.SsoState;
            _ssoAuthProvider = _startUpConfigDto?.AuthProvider;

            this.Initialise(method);
        }

        public override void Initialise(SSOAuthenticationMethod method)
        {
            // The method is given only to the interactor; the presenter reads URL and provider
            // back through GetSSOUrl.
            _authenticateUsingSSOInteractor.Initialise(method);
        }

        /// <summary>
        /// Sets the page to be displayed
        /// </summary>
        public async Task BeginUseCase()
        {
            try
            {
                // Both a non-blank code and a non-blank state are needed to skip the page. A code
                // without a state, for example, still shows the sign-in page.
                var hasDefaultSsoAuthCode = (false == string.IsNullOrWhiteSpace(_ssoAuthCode))? true : false;
                var hasDefaultSsoStateCode = (false == string.IsNullOrWhiteSpace(_ssoAuthState)) ? true : false;
                var isValidSsoUser = hasDefaultSsoAuthCode && hasDefaultSsoStateCode;

                Log.Debug($"hasDefaultSsoAuthCode: {hasDefaultSsoAuthCode},  hasDefaultSsoStateCode: {hasDefaultSsoStateCode}, isValidSsoUser: {isValidSsoUser} ");

                // Check if we can use the startUpConfigDto to pre-fill the sessionmanagers and complete authentication
                if (isValidSsoUser || PreviousSessionCredentialsPresent())
                {
                    // ConfigureAwait(true) here and below resumes on the caller's context, so the
                    // Ui calls that follow run where the view expects them.
                    await CompleteUseCaseWithExistingCredentials().ConfigureAwait(true);
                    return;
                }

                //Check if the product version changed - display banner
                var productVersion = _device.ProductVersion;
                var prevProductVersion = _settingsInteractor.LastProductVersion;

                // The banner appears only when both versions are known and differ. On a first run
                // the stored version is empty, so no banner is shown before the current version is
                // saved.
                if (!string.IsNullOrEmpty(productVersion) && !string.IsNullOrEmpty(prevProductVersion) && !productVersion.Equals(prevProductVersion))
                {
                    Ui?.SetClientUpdateBannerVisibility(true);
                }

                // Save the last product version to identify product change
                await _settingsInteractor.SaveLastProductVersion(productVersion).ConfigureAwait(true);

                // Get the details of URL to be loaded,
                var ssoInitiateUrl = _authenticateUsingSSOInteractor.GetSSOUrl();
                Log.Debug("Received login url: {0}", ssoInitiateUrl);
                // Without a URL there is nothing to load, so the flow goes to the generic error
                // page and the timer is not restarted.
                if (string.IsNullOrWhiteSpace(ssoInitiateUrl?.Url))
                {
                    Log.Error("Received empty/null login url");
                    NavigateToGenericErrorUserCase();
                    return;
                }

                GetClientCustomizationResponseDto getCustomizationResponse = null;
                try
                {
                    // The region's ordered customization endpoints are copied into a list and sent
                    // with the org name. A failure is only logged, and sign-in continues with the
                    // settings already cached.
                    getCustomizationResponse = await _clientCustomizationServiceGateway.GetClientCustomization(
                        new List<(string endpoint, GenericEndpointType type)>(_sessionManager.CurrentSession.RegistrationCode.Region.ClientCustomizationEndpoint.GetOrderedEndpoints()), _sessionManager.CurrentSession.OrgName).ConfigureAwait(true);

                }
                catch (Exception ex)
                {
                    Log.Error($"Exception while get client customizations: " + ex.Message, ex);
                }

                if (getCustomizationResponse != null)
                {
                    // Withou ConfigureAwait it takes the earlier thread context and Ui update fails
                    var RegCode = _settingsInteractor.GetCurrentRegistration().RegistrationCode;

                    // The admin values are written to the registration cache before the sign-in
                    // page is shown, so reconnect, log upload and experience policy follow the
                    // latest admin configuration.
                    var rememberMeEnabled = getCustomizationResponse.Configuration.reconnectEnabled;
                    var logUploadEnabled = getCustomizationResponse.Configuration.logUploadEnabled;
                    var clientExperiencePolicy = getCustomizationResponse.Configuration.clientExperiencePolicy;

                    // Update reconnect settings if admin configuration says otherwise - before proceeding with auth.
                    await _registrationCacheInteractor.UpdateRememberMeAdminSetting(
                    ParseAdminConfigurationEnabled(rememberMeEnabled), RegCode).ConfigureAwait(true);
                    await _registrationCacheInteractor.UpdateAutoLogUploadSetting(
                    ParseAdminConfigurationEnabled(logUploadEnabled), RegCode).ConfigureAwait(true);
                    await _registrationCacheInteractor.UpdateClientExperiencePolicy(clientExperiencePolicy, RegCode).ConfigureAwait(true);
                    // A failure while resolving or publishing the policy is only logged, so it
                    // cannot stop the sign-in page from loading.
                    try
                    {
                        var resolvedPolicy = _experienceCoordinator.Resolve(RegCode);
                        _experienceEvent.Publish(resolvedPolicy);
                    }
                    catch (Exception policyEx)
                    {
                        Log.Warning("[ClientExperience] Resolve after SSO fetch failed: " + policyEx.Message);
                    }

                    // Cached here so that the cobranding call below and other consumers can read
                    // the branding and add-ins later.
                    _clientCustomizationCache.CachedBranding = getCustomizationResponse.Branding;
                    _clientCustomizationCache.CachedAddIns = getCustomizationResponse.AddIns;
                }

                Ui?.SetSignInUrl(ssoInitiateUrl);

                //Fill the Cobranding details
               _cobrandingAssets = _coBrandingInteractor.GetCachedAssets();
                if (_cobrandingAssets != null)
                {
                    Ui?.SetCobrandingAssets(_cobrandingAssets, _clientCustomizationCache?.CachedBranding, _sessionManager.CurrentSession?.RegistrationCode?.Region?.LegalTextViewerEndpoint);
                }

                // Start UploadInProgressLogs at Login page as this is safe and can execute without issues on this early phase.
                if (_device.Platform.Equals("Windows", StringComparison.InvariantCultureIgnoreCase) ||
                    _device.Platform.Equals("OSX", StringComparison.InvariantCultureIgnoreCase))
                {
                    _logUploaderOrchestrator?.Start();
                }

                // The load time and the expired flag are reset under the lock, because the timer
                // thread may be reading them at the same moment.
                lock (_authRefreshLock)
                {
                    _authPageLoadTime = DateTime.UtcNow;
                    _authPageRefreshIntervalExpired = false;
                }

                // Stop then Start restarts the tick count from this page load. It also resumes a
                // timer that stopped when the interval expired.
                _reloadTimer?.Stop();
                _reloadTimer?.Start();

                Log.Info("Started auth page refresh interval timer");

                //Finally uncloak UI
                Ui?.UncloakPage();
            }
            catch (Exception ex)
            {
                // Any unexpected exception in this flow sends the user to the generic SSO error
                // page instead of leaving a cloaked page.
                Log.Error(string.Format("Received an exception in BeginUseCase {0}", ex));

                NavigateToGenericErrorUserCase();
            }
        }

        /// <summary>
        /// Completes the sign in (skips the main html UI) when we are doing STC autoconnect
        /// </summary>
        private async Task CompleteUseCaseWithExistingCredentials()
        {
            await CompleteUseCaseAsync().ConfigureAwait(true);
        }

        /// <summary>
        /// Check if we have the previous authentication credentials that we can use to by-pass the first authentication step
        /// </summary>
        private bool PreviousSessionCredentialsPresent()
        {
            return false;
        }

        public void NavigateToPageLoadedTimeOutErrorPage()
        {
            Ui?.CleanAuthResources();
            // The error page's refresh button restarts the pre-session flow from the beginning.
            _router.NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.AuthWDPageTimeOut).GetErrorContext(ButtonType.REFRESH, () =>
            {
                _router.NavigateToBeginPreSessionUseCase();
            }));
        }

        public void NavigateForBrowserFailure()
        {
            Ui?.CleanAuthResources();
            var mesgContext = new WorkspacesClientException(ErrorCode.WebBrowserFailure).GetErrorContext(ConnectionStep.SSOAuth);
            _router.NavigateToErrorUseCase(mesgContext);
        }

        public void NavigateToGenericErrorUserCase()
        {
            Ui?.CleanAuthResources();
            var mesgContext = new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext(ConnectionStep.SSOAuth);
            _router.NavigateToErrorUseCase(mesgContext);
        }

        public async Task WebPageNavigating(Uri uri)
        {
        }

        /// <summary>
        /// Null arguments keep the stored values. With no arguments from the startup path, the
        /// code, state and provider from the startup config are used.
        /// </summary>
        public async Task CompleteUseCaseAsync(string authState = null, string authCode = null, string authProvider = null)
        {
            Ui?.BringToFront();

            if (authState != null)
            {
                _ssoAuthState = authState;
            }

            if (authCode != null)
            {
                _ssoAuthCode = authCode;
            }

            if (authProvider != null)
            {
                _ssoAuthProvider = authProvider;
            }

            // A provider of "sso" becomes "IDC" when the plugin's method reports "idc". For
            // example, callback "SSO" with plugin "IdC" gives "IDC", which the interactor then
            // passes through unchanged.
            if (_ssoAuthProvider?.Trim().ToLower() == "sso")
            {
                var pluginAuthProvider = _authenticateUsingSSOInteractor.GetSSOUrl().AuthProvider ?? "";
                if (!string.IsNullOrWhiteSpace(pluginAuthProvider) && pluginAuthProvider.Trim().ToLower() == "idc")
                {
                    _ssoAuthProvider = "IDC";
                }
            }

            // A code and a state are both needed for the broker call. If either is blank, the
            // generic error page is shown and no request is sent.
            if (string.IsNullOrWhiteSpace(_ssoAuthCode))
            {
                Log.Error("_ssoAuth code was not filled. Navigating to error page");
                var genericException = new WorkspacesClientException(ErrorCode.PresessionGenericError);
                var mesgContext = genericException.GetErrorContext(ConnectionStep.SSOAuth);
                _router.NavigateToErrorUseCase(mesgContext);
                return;
            }

            if (string.IsNullOrWhiteSpace(_ssoAuthState))
            {
                Log.Error("_ssoAuth state was not filled. Navigating to error page");
                var genericException = new WorkspacesClientException(ErrorCode.PresessionGenericError);
                var mesgContext = genericException.GetErrorContext(ConnectionStep.SSOAuth);
                _router.NavigateToErrorUseCase(mesgContext);
                return;
            }

            // This will navigate to the Init Use case if SSO succeeds
            try
            {
                var nextAuthDto = await _authenticateUsingSSOInteractor.AuthenticateWith(_ssoAuthCode, _ssoAuthState, _ssoAuthProvider).ConfigureAwait(true);

                // Clean-up the web resources
                Ui?.CleanAuthResources();

                // A null or empty list of next methods finishes authentication. Otherwise the
                // manager goes on to the next factor, and a new startup config is created if there
                // is none to pass along.
                if (nextAuthDto.NextAuthenticationMethods == null || !nextAuthDto.NextAuthenticationMethods.Any())
                {
                    _authManager.Complete();
                }
                else
                {
                    if (_startUpConfigDto == null)
                    {
                        _startUpConfigDto = new StartUpConfigDto();
                    }

                    _authManager.ProceedTo(nextAuthDto.NextAuthenticationMethods, _startUpConfigDto);
                }
            }
            catch (WorkspacesClientException ex)
            {
                // Cleanup web resources on AuthError
                Ui?.CleanAuthResources();

                // A user auth failure is shown as the generic SSO error rather than with its own
                // error context.
                if (ex.ErrorCode == ErrorCode.AuthUserAuthFailure)
                {
                    var mesgContext = new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext(ConnectionStep.SSOAuth);
                    _router.NavigateToErrorUseCase(mesgContext);
                    return;
                }
                else if (ex.ErrorCode == ErrorCode.AuthUnauthorizedRequest)
                {
                    // An unauthorized request restarts the pre-session flow. If that navigation
                    // throws, the error page below is shown using the original exception's
                    // context.
                    try
                    {
                        _router.NavigateToBeginPreSessionUseCase();
                        return;
                    }
                    catch (WorkspacesClientException exx)
                    {
                        Log.Error(exx.Message);
                    }
                }

                var mesgContextGeneric = ex.GetErrorContext(ConnectionStep.SSOAuth);
                _router.NavigateToErrorUseCase(mesgContextGeneric);
            }
        }

        public string getSsoAuthProvider()
        {
            return _ssoAuthProvider;
        }

        public void Retry()
        {
            _router.NavigateToBeginPreSessionUseCase();
        }

        public void SelectRegistrationCode()
        {
            Ui?.CleanAuthResources();
            _router.NavigateToRegisterUseCase();
        }

        public void CleanUp()
        {
         
        }

        /// <summary>
        /// Enabled unless the value is "DISABLED" in any case. For example null, "" and "ENABLED"
        /// give true, while "disabled" gives false.
        /// </summary>
        private static bool ParseAdminConfigurationEnabled(string configuration)
        {
            // Return enabled unless configured otherwise by admin 
            return configuration == null || !configuration.Equals("DISABLED", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Stopping the timer pauses the check but keeps the load time, so on restart the elapsed
        /// time still counts from the last page load.
        /// </summary>
        public void PauseAuthPageRefresh()
        {
            _reloadTimer?.Stop();
        }

        public void StartAuthPageRefresh()
        {
            _reloadTimer?.Start();
        }

        private void OnInternetIsAvailable(object sender, EventArgs e)
        {
            // The handler removes itself first, so one connectivity event triggers only one
            // reload.
            _healthCheckInteractor.InternetIsAvailable -= OnInternetIsAvailable;

            RefreshAuthPage();
        }

        private void RefreshAuthPage()
        {
            Log.Info("Refreshing auth page...");
            // The reload runs on the main thread because this path starts on a timer or
            // health-check thread.
            _mainThread.ExecuteOnMainThread(() =>
            {
                Retry();
            });
        }

        /// <summary>
        /// async void is needed to match the timer event, and the catch keeps exceptions from
        /// escaping the handler on the timer thread.
        /// </summary>
        private async void OnReloadTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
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

        private async Task CheckAuthPageRefreshIntervalAsync()
        {
            // The check and the flag update happen together under the lock. Two ticks that overlap
            // cannot both see the interval as just expired, so only one adds the handler below.
            lock (_authRefreshLock)
            {
                if (_authPageRefreshIntervalExpired)
                {
                    // Already expired, no need to proceed further
                    return;
                }

                var elapsedTime = DateTime.UtcNow - _authPageLoadTime;

                // AuthenticationPageRefreshInterval is 1,800,000 ms, so the page is reloaded after 30 minutes on
                // screen.
                if (elapsedTime.TotalMilliseconds >= Constants.Constants.AuthenticationPageRefreshInterval)
                {
                    _authPageRefreshIntervalExpired = true;
                    _reloadTimer?.Stop();
                }
                else
                {
                    // Still within allowed range - do nothing
                    return;
                }
            }

            // If we reach here, the interval has just expired

            Log.Info("Auth page refresh interval reached, will refresh whenever network can be verified");

            // The handler is added before the check is awaited, so a positive result raised during
            // the check still triggers the reload.
            _healthCheckInteractor.InternetIsAvailable += OnInternetIsAvailable;

            await _healthCheckInteractor.VerifyInternetStateAsync();
        }

    }

    /// <summary>
    /// Carries the sign-in URL, state and provider from the interactor's method to the presenter
    /// and the view.
    /// </summary>
    public class SSOUrl
    {
        public string Url { get; set; }

        public string State {  get; set; }

        public string AuthProvider { get; set; }
    }
}
