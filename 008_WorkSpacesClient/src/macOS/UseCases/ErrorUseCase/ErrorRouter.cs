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

        /// <summary>The macOS client has no smart-card PIN page.</summary>
        public void NavigateToPinPage() { }
    }
}
