/*
 * Builds and shows the full-page error view. A caller first stores an ErrorContextDto with
 * SetErrorContext. BeginUseCase then applies any cached branding and records a failed connect
 * attempt when the context carries a connection step. It then stops the session heartbeat and
 * hands the view an ErrorUiContextDTO. That DTO merges the stored context with session and
 * registration data and with flags derived from the error code: the title, icons and which
 * navigation buttons appear. The Navigate methods only forward the user's choice to the error
 * router.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.ErrorUseCase
{
    public class ErrorPresenter : PresenterBase<IErrorPresenterOutput>, IErrorPresenterInput
    {
        private readonly IErrorRouter _errorRouter;
        private readonly ISessionManager _sessionManager;
        private readonly ISettingsInteractor _settingInteractor;
        /// <summary>
        /// Stays null until SetErrorContext runs; GetErrorUiContextDTO reads every field through
        /// null-conditional access with a fallback.
        /// </summary>
        private ErrorContextDto _currentErrorContext = null;
        private readonly ICobrandingInteractor _cobrandingInteractor;
        private readonly ClientCustomizationCache _clientCustomizationCache;
        /// <summary>
        /// Receives a failure record when the stored context says the error happened at a
        /// particular connection step.
        /// </summary>
        private ConnectAttemptTracker _connectAttempt;

        public ErrorPresenter(IErrorRouter errorRouter, ISessionManager sessionManager, ISettingsInteractor settingsInteractor, ICobrandingInteractor cobrandingInteractor, ClientCustomizationCache clientCustomizationCache, ConnectAttemptTracker connectAttempt)
        {
            _errorRouter = errorRouter;
            _sessionManager = sessionManager;
            _settingInteractor = settingsInteractor;
            _cobrandingInteractor = cobrandingInteractor;
            _clientCustomizationCache = clientCustomizationCache;
            _connectAttempt = connectAttempt;
        }

        public async Task BeginUseCase()
        {
            PlatformWsAssetsDto cachedAssets = _cobrandingInteractor.GetCachedAssets();
            // Branding goes to the view when either the cobranding assets or the customization
            // branding is cached, so one of the two arguments may be null.
            if (cachedAssets != null || _clientCustomizationCache?.CachedBranding != null)
            {
                Ui?.SetWsAssets(cachedAssets, _clientCustomizationCache.CachedBranding);
            }

            var context = await GetErrorUiContextDTO();
            // Records the failure with the step, the error code as text and the current session's
            // workspace resource type; the resource type is null when there is no session.
            if (_currentErrorContext.HasConnectionStep())
            {
                _connectAttempt.Failed(_currentErrorContext.GetConnectionStep(),
                    _currentErrorContext.ErrorCode.ToString(),
                    _sessionManager?.CurrentSession?.WorkSpaceResourceType);
            }
            Log.Error($"Showing error page with code: {context.ErrorCode}");
            Log.Warning($"Stopping heartbeat task as we're entering error view");
            // The heartbeat is stopped before the view is updated; the call is skipped when there
            // is no session or no heartbeat task.
            _sessionManager.CurrentSession?.HeartbeatTask?.Stop();
            Ui?.SetErrorContext(context);
        }

        public void SetErrorContext(ErrorContextDto context)
        {
            _currentErrorContext = context;
        }

        private async Task<ErrorUiContextDTO> GetErrorUiContextDTO()
        {
            // Both strings stay empty without a session. registrationData also stays empty unless
            // the session has a registration code and a current registration is stored.
            string userName = string.Empty;
            string registrationData = string.Empty;

            WorkSpacesClient.Common.Entity.Session session = _sessionManager.CurrentSession;
            SettingUseCase.SettingPersistenceUseCase.RegistrationPersistenceDto currentRegistration = _settingInteractor.GetCurrentRegistration();
            if (session != null)
            {
                // Can be null when the session has no successful authentication.
                userName = session.SuccessfulAuthentication?.Username;

                if (session.RegistrationCode != null && currentRegistration != null)
                {
                    var region = session.RegistrationCode.Region;
                    // A custom description, when set, replaces the raw registration code. For
                    // example, the description "Office" with a region named "Europe" gives "Office
                    // - Europe". An empty description shows the code itself, and a null region
                    // leaves "Office - ".
                    string displayedNickname = string.IsNullOrEmpty(currentRegistration.CustomDescription) ? currentRegistration.RegistrationCode : currentRegistration.CustomDescription;
                    registrationData = displayedNickname + " - " + region?.LocalizedRegionName;
                }
            }

            // With no context set, the code falls back to PresessionGenericError. The title, icons and buttons below
            // are then all derived from that code.
            ErrorCode errorCode = _currentErrorContext?.ErrorCode ?? ErrorCode.PresessionGenericError;
            // These are the reconnect inputs: the context's own request, whether the session is
            // still authenticated, and the user and admin remember-me settings for the current
            // registration.
            bool errorContextShouldShowReconnect = _currentErrorContext?.ShouldShowReconnect ?? false;
            bool sessionAuthNotNull = _sessionManager?.CurrentSession?.SuccessfulAuthentication != null;
            bool rememberMeUser = _settingInteractor.GetRememberMeUserSetting();
            bool rembemberMeAdmin = await _settingInteractor.GetRememberMeAdminSettingAsync(currentRegistration, false).ConfigureAwait(false);

            // This is the negation of ShouldShowBacktoPinPage. It is true when
            // the pin-page path does not apply.
            bool shouldHideBackToPinPage = !ShouldShowBacktoPinPage(errorCode);


            // Reconnect is shown only when both remember-me settings are on, the context asks for
            // it or the session is still authenticated, and the pin-page path does not apply. For
            // example, a smart-card failure in a smart-card session hides reconnect even when
            // everything else holds, because Back to PIN is shown instead.
            bool shouldShowReconnectButton = (rememberMeUser && rembemberMeAdmin && (errorContextShouldShowReconnect || sessionAuthNotNull)) && shouldHideBackToPinPage;

            Log.Info($"shouldShowReconnectButton resolved to '{shouldShowReconnectButton}'");

            // Fields missing from the context fall back to defaults: the description to the
            // generic presession message, Back to Login to shown, and the action button to none.
            // ButtonAction falls back to a no-op, so it is never null in this DTO.
            var ret = new ErrorUiContextDTO
            {
                ErrorCode = errorCode,
                ErrorTitle = GetLocalizedTitle(errorCode),
                LocalizedErrorDescription = _currentErrorContext?.LocalizedErrorDescription ?? LocalizedStrings.PRESESSION_GENERIC_ERROR_MSG,
                ShouldShowBackToLogin = _currentErrorContext?.ShouldShowBackToLogin ?? true,
                ShouldShowReconnectButton = shouldShowReconnectButton,
                RegistrationData = registrationData,
                UserName = userName,
                ShouldShowInformationalIcon = ShouldShowInfoIcon(errorCode),
                ActionButtonType = _currentErrorContext?.ActionButtonType ?? ButtonType.None,
                ButtonAction = _currentErrorContext?.ButtonAction ?? (() => { }),
                ShouldShowChangeRegistrationButton = ShouldShowChangeRegistrationButton(errorCode),
                ShouldShowBackToPinPage = ShouldShowBacktoPinPage(errorCode),
                ShouldShowNoNetworkIcon = ShouldShowNoNetworkIcon(errorCode)
            };
            return ret;
        }

        /// <summary>
        /// True only for a smart-card authentication failure in a session that logged in by smart
        /// card. With no session, the comparison is against null and returns false.
        /// </summary>
        private bool ShouldShowBacktoPinPage(ErrorCode errorCode)
        {
            return errorCode == ErrorCode.SmartcardAuthFailure && _sessionManager.CurrentSession?.SessionLoginType() == WorkSpacesClient.Common.Entity.LoginType.SmartCard;
        }

        /// <summary>
        /// Each Navigate method below makes one router call. NavigateToReconnectUseCase,
        /// NavigateToBeginPreSessionUseCase and NavigateToRegistrationUseCase call the same router
        /// methods as NavigateToReconnect, NavigateToLogin and NavigateToRegistration.
        /// </summary>
        public void NavigateToLogin()
        {
            _errorRouter.NavigateToLoginPage();
        }

        public void NavigateToRegistration()
        {
            _errorRouter.NavigateToRegistrationPage();
        }

        public void NavigateToReconnect()
        {
            _errorRouter.NavigateToReconnect();
        }
        public void NavigateToPinPage()
        {
            _errorRouter.NavigateToPinPage();
        }

        /// <summary>
        /// Groups error codes under shared title strings, and several groups share one title, such
        /// as the maintenance title for both maintenance codes. Any code not listed, including
        /// SmartcardAuthFailure, gets the unknown-error title.
        /// </summary>
        private string GetLocalizedTitle(ErrorCode code)
        {
            string title;

            switch (code)
            {
                case ErrorCode.PcoipSessionProvisionUnknownError:
                case ErrorCode.PcoipSessionProvisionInvalidServerResponse:
                case ErrorCode.PcoipSessionProvisionNoTargets:
                case ErrorCode.PcoipSessionProvisionServerError:
                case ErrorCode.PcoipSessionProvisionUnableToConnect:
                case ErrorCode.PcoipSessionProvisionNotSuccessful:
                case ErrorCode.PcoipSessionProvisionWorkspaceUnreachable:
                case ErrorCode.PcoipSessionProvisionWorkspaceInoperable:
                    title = LocalizedStrings.SESSION_PROVISION_FAIL_TITLE;
                    break;

                case ErrorCode.HttpClient3xxNetworkError:
                case ErrorCode.HttpClient4xxNetworkError:
                case ErrorCode.HttpClientUnknownNetworkError:
                case ErrorCode.HttpClientJsonSerializationError:
                case ErrorCode.HttpClientSocketNetworkError:
                case ErrorCode.HttpClientTimeoutError:
                    title = LocalizedStrings.NETWORK_ERROR_TITLE;
                    break;

                case ErrorCode.RegCodeFormatInvalid:
                case ErrorCode.AuthInfoNotFound:
                case ErrorCode.AuthInfoUnknown:
                case ErrorCode.AuthInfoPlatformDenied:
                case ErrorCode.NoRegistrationFound:
                case ErrorCode.NoAuthMethodsFound:
                    title = LocalizedStrings.REGISTER_FAIL_TITLE;
                    break;

                case ErrorCode.NotAuthenticated:
                case ErrorCode.AuthUserAuthFailure:
                case ErrorCode.AuthDeviceAuthFailure:
                case ErrorCode.AuthAccessDenied:
                case ErrorCode.AuthUnknown:
                case ErrorCode.AuthNoSessionToContinue:
                case ErrorCode.AuthNoDeviceCertificateFound:
                case ErrorCode.AuthDeviceCertificateChainCannotBeBuilt:
                case ErrorCode.AuthDeviceCannotSignNonceWithCert:
                case ErrorCode.AuthNoSigningCertificateFound:
                case ErrorCode.SSONotSupportedError:
                    title = LocalizedStrings.AUTHENTICATE_ERROR_TITLE;
                    break;

                case ErrorCode.AuthWDPageTimeOut:
                    title = LocalizedStrings.LOADING_WD_PAGE_FAIL_TITLE;
                    break;

                case ErrorCode.GetResourceTerminatedError:
                    title = LocalizedStrings.TITLE_PRE_SESSION_TERMINATED_ERROR;
                    break;

                case ErrorCode.GetResourceNoResourceFound:
                case ErrorCode.GetResourceUnavailableError:
                    title = LocalizedStrings.TITLE_PRE_SESSION_UNAVAILABLE_ERROR;
                    break;

                case ErrorCode.GetResourceUnhealthyError:
                    title = LocalizedStrings.TITLE_PRE_SESSION_UNHEALTHY_ERROR;
                    break;

                case ErrorCode.PresessionGenericError:
                    title = LocalizedStrings.TITLE_PRE_SESSION_GENERIC_ERROR;
                    break;

                case ErrorCode.GetResourceAdminMaintenanceError:
                    title = LocalizedStrings.TITLE_PRE_SESSION_MAINTENANCE_ERROR;
                    break;

                case ErrorCode.GetResourceImagingError:
                    title = LocalizedStrings.LOGIN_TO_WORKSAPCES_FAIL_TITLE;
                    break;
                case ErrorCode.GetResourceMaintenanceError:
                    title = LocalizedStrings.TITLE_PRE_SESSION_MAINTENANCE_ERROR;
                    break;

                case ErrorCode.AllocateResourceOldClientVersion:
                case ErrorCode.AllocateResourceOldHostVersion:
                case ErrorCode.AllocateResourcePoolInsufficientCapacityFailure:
                case ErrorCode.AllocateResourcePoolSessionCleanupInprogressFailure:
                case ErrorCode.AllocateResourceNotFound:
                    title = LocalizedStrings.ALLOCATE_RESOURCE_FAIL_TITLE;
                    break;
                case ErrorCode.AllocateResourceInvalidState:
                    title = LocalizedStrings.ALLOCATE_RESOURCE_INVALID_STATE;
                    break;

                // Server-side failures and allocation timeouts, HTTP 5xx among them, share
                // LOGIN_TO_WORKSAPCES_FAIL_TITLE with the imaging error above. The 3xx and 4xx
                // codes get the network title instead.
                case ErrorCode.AuthInfoServerError:
                case ErrorCode.AuthInfoServiceUnavailable:
                case ErrorCode.HttpClient5xxNetworkError:
                case ErrorCode.AuthServerFailure:
                case ErrorCode.AuthServiceUnavailable:
                case ErrorCode.GetResourceServerFailure:
                case ErrorCode.AllocateResourceServerFailure:
                case ErrorCode.AllocateResourceTimeOut:
                case ErrorCode.AllocateResourceHostVersionMismatched:
                    title = LocalizedStrings.LOGIN_TO_WORKSAPCES_FAIL_TITLE;
                    break;

                case ErrorCode.WspUnsupported:
                    title = LocalizedStrings.TITLE_PRE_SESSION_WSP_UNSUPPORTED;
                    break;

                default:
                    title = LocalizedStrings.UNKNOWN_ERROR;
                    break;
            }

            return title;
        }

        public void NavigateToReconnectUseCase()
        {
            _errorRouter.NavigateToReconnect();
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _errorRouter.NavigateToLoginPage();
        }

        public void NavigateToRegistrationUseCase()
        {
            _errorRouter.NavigateToRegistrationPage();
        }

        /// <summary>
        /// Every code except a smart-card authentication failure shows the change-registration
        /// button, whatever the session's login type.
        /// </summary>
        private bool ShouldShowChangeRegistrationButton(ErrorCode errorCode)
            => errorCode != ErrorCode.SmartcardAuthFailure;
        /// <summary>
        /// Covers HTTP failures by status class plus socket, unknown and timeout errors.
        /// HttpClientJsonSerializationError gets the network title but not this icon.
        /// </summary>
        private bool ShouldShowNoNetworkIcon(ErrorCode errorCode)
            => errorCode switch
            {
                ErrorCode.HttpClient3xxNetworkError => true,
                ErrorCode.HttpClient4xxNetworkError => true,
                ErrorCode.HttpClient5xxNetworkError => true,
                ErrorCode.HttpClientSocketNetworkError => true,
                ErrorCode.HttpClientUnknownNetworkError => true,
                ErrorCode.HttpClientTimeoutError => true,
                _ => false
            };

        // Whitelisted Error Code (7002, 7006)
        private bool ShouldShowInfoIcon(ErrorCode errorCode)
            => errorCode switch
            {
                ErrorCode.GetResourceTerminatedError => true,
                ErrorCode.GetResourceMaintenanceError => true,
                _ => false
            };
    }
}
