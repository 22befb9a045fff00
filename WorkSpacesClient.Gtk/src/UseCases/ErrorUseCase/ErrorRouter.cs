/*
 * Maps error-screen navigation onto IGtkRouter: registration goes to the register use case, login
 * goes to begin pre-session, and reconnect goes to re-authenticate.
 */
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.ErrorUseCase
{
    public class ErrorRouter : IErrorRouter
    {
        private readonly IGtkRouter _gtkRouter;

        public ErrorRouter(IGtkRouter gtkRouter)
        {
            _gtkRouter = gtkRouter;
        }

        public void NavigateToRegistrationPage()
        {
            _gtkRouter.NavigateToRegisterUseCase();
        }

        public void NavigateToLoginPage()
        {
            _gtkRouter.NavigateToBeginPreSessionUseCase();
        }

        public void NavigateToReconnect()
        {
            _gtkRouter.NavigateToReauthenticate();
        }

        public void NavigateToPinPage()
        {
        }
    }
}
