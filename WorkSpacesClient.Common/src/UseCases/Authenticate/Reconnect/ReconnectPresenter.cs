/*
 * Drives the reconnect step of sign-in. When ReconnectInteractor reports Remember Me enabled, it
 * re-authenticates through AuthenticateForReconnect and routes on the outcome; otherwise it starts
 * a new pre-session. Error contexts are tagged ConnectionStep.Reconnect and shown through
 * IAuthenticateManager. Retry, StartNewPreSession and ChangeRegistrationCodes let the view restart
 * the flow or leave it.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Reconnect
{
    public class ReconnectPresenter : AuthenticatePresenterBase<ReconnectAuthenticationMethod, IReconnectPresenterOutput>, IReconnectPresenterInput
    {
        private readonly ReconnectInteractor _reconnectInteractor;
        private readonly IAuthenticateManager _authenticateManager;
        private readonly IAuthenticateRouter _router;
        private readonly ISessionManager _sessionManager;

        public ReconnectPresenter(ReconnectInteractor reconnectInteractor, IAuthenticateManager authenticateManager, IAuthenticateRouter router, ISessionManager sessionManager)
        {
            _reconnectInteractor = reconnectInteractor;
            _authenticateManager = authenticateManager;
            _router = router;
            _sessionManager = sessionManager;
        }

        /// <summary>
        /// Sets the title only when a view is attached through Ui.
        /// </summary>
        void ConfigureUi()
        {
            Ui?.SetTitle(LocalizedStrings.STATUS_TITLE_AUTHENTICATING);
        }

        public async Task BeginUseCase()
        {
            ConfigureUi();

            // Remember Me decides the path: when enabled, the user is re-authenticated here; when
            // disabled, the flow falls back to a new pre-session with no network call.
            if (_reconnectInteractor.IsRememberMeEnabled())
            {
                AuthenticateResultDto result;
                
                try
                {
                    // Timing starts before the reconnect call, tagged with the session's login
                    // type, or null when there is no session.
                    LoginTimeTracker.Start(Operation.Session, true, _sessionManager.CurrentSession?.SessionLoginType());
                    result = await _reconnectInteractor.AuthenticateForReconnect();
                }
                catch (Infrastructure.ExceptionHandler.WorkspacesClientException e)
                {
                    // An expired token restarts at a new pre-session instead of showing an error.
                    if (e.ErrorCode == Infrastructure.ExceptionHandler.ErrorCode.AuthTokenExpired)
                    {
                        _router.NavigateToBeginPreSessionUseCase(null);
                        return;
                    }
                    
                    var errorContextDto = e.GetErrorContext(ConnectionStep.Reconnect);
                    _authenticateManager.NavigateToErrorPage(errorContextDto);
                    return;
                }
                catch (Exception e)
                {
                    // Unexpected exceptions are logged with their message and mapped to
                    // AuthUnknown, so the user still sees the error page.
                    Log.Error("Reconnect authentication failed: " + e.Message);
                    var errorContextDto = new Infrastructure.ExceptionHandler.WorkspacesClientException(Infrastructure.ExceptionHandler.ErrorCode.AuthUnknown).GetErrorContext(ConnectionStep.Reconnect);
                    _authenticateManager.NavigateToErrorPage(errorContextDto);
                    return;
                }
                
                // A null result is handled the same way as an unexpected exception.
                if (result == null)
                {
                    Log.Error("Authenticate call returned null");
                    var errorContextDto = new Infrastructure.ExceptionHandler.WorkspacesClientException(Infrastructure.ExceptionHandler.ErrorCode.AuthUnknown).GetErrorContext(ConnectionStep.Reconnect);
                    _authenticateManager.NavigateToErrorPage(errorContextDto);
                    return;
                }

                // Success completes the flow; otherwise NextAuthenticationMethods is passed on so
                // the manager can continue with them.
                if (result.SuccessDetails != null)
                {
                    _authenticateManager.Complete();
                }
                else
                {
                    _authenticateManager.ProceedTo(result.NextAuthenticationMethods, null);
                }
            }
            else
            {
                StartNewPreSession();
            }
        }

        /// <summary>
        /// BeginUseCase is started without await, so Retry returns when BeginUseCase first yields
        /// and the routing happens later from within it.
        /// </summary>
        public void Retry()
        {
            BeginUseCase();
        }

        public void StartNewPreSession()
        {
            _router.NavigateToBeginPreSessionUseCase();
        }

        /// <summary>
        /// Leaves the reconnect flow for the registration use case so the user can enter different
        /// codes.
        /// </summary>
        public void ChangeRegistrationCodes()
        {
            _router.NavigateToRegisterUseCase();
        }

        public override void Initialise(ReconnectAuthenticationMethod method)
        {

        }
    }
}
