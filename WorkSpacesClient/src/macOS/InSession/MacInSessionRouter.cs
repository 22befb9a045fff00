using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.macOS.InSession
{
    /// <summary>
    /// Where the app goes when a session ends: a closed session to the session-ended page (unless
    /// the app is quitting), a failure to the error page; the macOS client has no status page, so a
    /// workspace status returns to sign-in.
    /// </summary>
    public class MacInSessionRouter : IInSessionRouter
    {
        private readonly IAuthenticateRouter _authenticateRouter;
        private readonly SessionEndedRouter _sessionEndedRouter;

        public MacInSessionRouter(IAuthenticateRouter authenticateRouter, SessionEndedRouter sessionEndedRouter)
        {
            _authenticateRouter = authenticateRouter;
            _sessionEndedRouter = sessionEndedRouter;
        }

        public void SessionClosed(DisconnectReason reason, string reasonDetails)
        {
            if (reasonDetails != "quit")
            {
                _sessionEndedRouter.NavigateToSessionEndedUseCase(reason, reasonDetails);
            }
        }

        public void NavigateToDisplayWorkspaceStatusUseCase(Constants.SelfService.Action action) =>
            _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToErrorUseCase(ErrorContextDto context) => _authenticateRouter.NavigateToErrorUseCase(context);
    }
}
