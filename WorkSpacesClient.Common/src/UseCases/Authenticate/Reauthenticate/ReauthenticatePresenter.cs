/*
 * Runs the re-authentication step of sign-in and routes to the next screen. BeginUseCase first
 * asks ReauthenticateInteractor whether the session can be bypassed, and confirms that with the
 * Remember Me admin setting. A bypass goes straight to the completion use case. A session without
 * a password goes to a new pre-session; otherwise the stored token is re-authenticated. Failures
 * become error contexts tagged ConnectionStep.Reauthentication and reach the error page through
 * IAuthenticateManager.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate
{
    public class ReauthenticatePresenter : AuthenticatePresenterBase<ReauthenticateAuthenticationMethod, IReauthenticatePresenterOutput>, IReauthenticatePresenterInput
    {
        private readonly ReauthenticateInteractor _reauthenticateInteractor;
        private readonly IAuthenticateManager _authenticateManager;
        private readonly IAuthenticateRouter _router;
        private readonly ISessionManager _sessionManager;
        private readonly ISettingsInteractor _settingsInteractor;

        public ReauthenticatePresenter(ReauthenticateInteractor reauthenticateInteractor, IAuthenticateManager authenticateManager, IAuthenticateRouter router, ISessionManager sessionManager, ISettingsInteractor settingsInteractor)
        {
            _reauthenticateInteractor = reauthenticateInteractor;
            _authenticateManager = authenticateManager;
            _router = router;
            _sessionManager = sessionManager;
            _settingsInteractor = settingsInteractor;
        }

        /// <summary>
        /// Ui may be unset, so the title is set only when an output view is attached.
        /// </summary>
        void ConfigureUi()
        {
            Ui?.SetTitle(LocalizedStrings.STATUS_TITLE_AUTHENTICATING);
        }

        public async Task BeginUseCase()
        {
            ConfigureUi();

            var shouldBypassAuthentication = _reauthenticateInteractor.ShouldBypassAuthentication();
            if (shouldBypassAuthentication)
            {
                // A bypass also needs Remember Me to be enabled; ConfigureAwait(true) resumes on
                // the captured context for the routing below.
                shouldBypassAuthentication = await GetNoncachedRememberMeEnabled().ConfigureAwait(true);
            }

            if (shouldBypassAuthentication)
            {
                _router.NavigateToAuthenticationCompleteUseCase();
                return;
            }

            // This if block should not be removed
            if (_reauthenticateInteractor.ShouldStartNewSession())
            {
                _router.NavigateToBeginPreSessionUseCase();
                return;
            }

            AuthenticateResultDto result;

            try
            {
                // The login timer starts just before the network call, using the session's login
                // type, or null when there is no session.
                LoginTimeTracker.Start(Operation.Session, true, _sessionManager.CurrentSession?.SessionLoginType());
                result = await _reauthenticateInteractor.Authenticate();
            }
            catch (WorkspacesClientException e)
            {
                // An expired token is not shown as an error; the user is sent to a fresh
                // pre-session instead.
                if (e.ErrorCode == ErrorCode.AuthTokenExpired)
                {
                    _router.NavigateToBeginPreSessionUseCase();
                    return;
                }

                var errorContextDto = e.GetErrorContext(ConnectionStep.Reauthentication);
                _authenticateManager.NavigateToErrorPage(errorContextDto);
                return;
            }
            catch (Exception)
            {
                // Any other exception is reported as HttpClientUnknownNetworkError, so these
                // failures still reach the error page instead of escaping the async method.
                var errorContextDto = new Infrastructure.ExceptionHandler.WorkspacesClientException(Infrastructure.ExceptionHandler.ErrorCode.HttpClientUnknownNetworkError).GetErrorContext(ConnectionStep.Reauthentication);
                _authenticateManager.NavigateToErrorPage(errorContextDto);
                return;
            }

            // A null result is logged and treated as AuthUnknown.
            if (result == null)
            {
                Log.Error("Authenticate call returned null");
                var errorContextDto = new Infrastructure.ExceptionHandler.WorkspacesClientException(Infrastructure.ExceptionHandler.ErrorCode.AuthUnknown).GetErrorContext(ConnectionStep.Reauthentication);
                _authenticateManager.NavigateToErrorPage(errorContextDto);
                return;
            }

            // Success details finish the flow; otherwise the returned NextAuthenticationMethods
            // are handed to the manager to continue.
            if (result.SuccessDetails != null)
            {
                _authenticateManager.Complete();
            }
            else
            {
                _authenticateManager.ProceedTo(result.NextAuthenticationMethods, null);
            }
        }

        /// <summary>
        /// Only forwards the method to the interactor; this presenter keeps no copy.
        /// </summary>
        public override void Initialise(ReauthenticateAuthenticationMethod method)
        {
            _reauthenticateInteractor.Initialise(method);
        }

        /// <summary>
        /// A cached false is returned without any call. A cached true is replaced by the result of
        /// GetRememberMeAdminSettingAsync for the current registration, and that result decides the
        /// bypass.
        /// </summary>
        private async Task<bool> GetNoncachedRememberMeEnabled()
        {
            var cachedRememberMeAdminEnabled = _settingsInteractor.IsRememberMeEnabled();
            if (cachedRememberMeAdminEnabled)
            {
                // ConfigureAwait(false) is enough here because the continuation only returns the
                // value.
                cachedRememberMeAdminEnabled = await _settingsInteractor.GetRememberMeAdminSettingAsync(_settingsInteractor.GetCurrentRegistration(), true).ConfigureAwait(false);
            }
            return cachedRememberMeAdminEnabled;
        }
    }
}
