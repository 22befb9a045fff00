using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.macOS.UseCases.ErrorUseCase
{
    /// <summary>
    /// The ways back from the error page.
    /// </summary>
    public class ErrorRouter : IErrorRouter
    {
        private readonly IAuthenticateRouter _authenticateRouter;

        public ErrorRouter(IAuthenticateRouter authenticateRouter)
        {
            _authenticateRouter = authenticateRouter;
        }

        public void NavigateToRegistrationPage() => _authenticateRouter.NavigateToRegisterUseCase();

        public void NavigateToLoginPage() => _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToReconnect() => _authenticateRouter.NavigateToReauthenticate();

        /// <summary>
        /// Back to the smart-card PIN page after the card's sign-in failed: preparing the workspace again
        /// opens it with the workspace's resource.
        /// </summary>
        public void NavigateToPinPage() => _authenticateRouter.NavigateToAuthenticationCompleteUseCase();
    }
}
