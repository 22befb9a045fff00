/*
 * Opens the session-ended page through the router service and sends its reconnect, sign-in and
 * registration choices to the shared authenticate router.
 */
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.Infrastructure;

namespace WorkSpacesClient.macOS.UseCases.SessionEndedUseCase
{
    /// <summary>
    /// Opens the session-ended page, and its ways on: reconnect signs in again with the saved
    /// sign-in, or back to the sign-in or registration page.
    /// </summary>
    public class SessionEndedRouter : ISessionEndedRouter
    {
        private readonly RouterService _routerService;
        private readonly IAuthenticateRouter _authenticateRouter;

        public SessionEndedRouter(RouterService routerService, IAuthenticateRouter authenticateRouter)
        {
            _routerService = routerService;
            _authenticateRouter = authenticateRouter;
        }

        /// <summary>
        /// reasonDetails defaults to null and is passed through as it is, so callers that give only
        /// a reason leave the details empty.
        /// </summary>
        public void NavigateToSessionEndedUseCase(DisconnectReason reason, string reasonDetails = null) =>
            _routerService.NavigateTo<SessionEndedViewController, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>((vc, p) =>
            {
                // On each navigation the reason is set before the details, on the presenter that
                // the router service passes to the callback.
                p.SetDisconnectReason(reason);
                p.SetReasonDetails(reasonDetails);
            });

        public void NavigateToReconnect() => _authenticateRouter.NavigateToReauthenticate();

        public void NavigateToLogin() => _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToRegistration() => _authenticateRouter.NavigateToRegisterUseCase();
    }
}
