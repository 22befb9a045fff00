using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.macOS.InSession
{
    /// <summary>
    /// Where the app goes when a session ends: the macOS client has no session-ended or status
    /// page, so a closed session returns to sign-in and a failure to the error page.
    /// </summary>
    public class MacInSessionRouter : IInSessionRouter
    {
        private readonly IAuthenticateRouter _authenticateRouter;

        public MacInSessionRouter(IAuthenticateRouter authenticateRouter)
        {
            _authenticateRouter = authenticateRouter;
        }

        public void SessionClosed(DisconnectReason reason, string reasonDetails)
        {
            if (reasonDetails != "quit")
            {
                _authenticateRouter.NavigateToBeginPreSessionUseCase();
            }
        }

        public void NavigateToDisplayWorkspaceStatusUseCase(Constants.SelfService.Action action) =>
            _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToErrorUseCase(ErrorContextDto context) => _authenticateRouter.NavigateToErrorUseCase(context);
    }
}
