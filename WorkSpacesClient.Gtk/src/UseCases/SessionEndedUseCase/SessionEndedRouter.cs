/*
 * Maps the navigation requests raised after a session ends onto the shared GTK router. Reconnect
 * leads to reauthentication, login to the pre-session flow, and registration to the register flow.
 */
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.SessionEndedUseCase
{
    public class SessionEndedRouter : ISessionEndedRouter
    {
        private readonly IGtkRouter _gtkRouter;

        public SessionEndedRouter(IGtkRouter gtkRouter)
        {
            _gtkRouter = gtkRouter;
        }

        public void NavigateToReconnect()
        {
            _gtkRouter.NavigateToReauthenticate();
        }

        public void NavigateToLogin()
        {
            _gtkRouter.NavigateToBeginPreSessionUseCase();
        }

        public void NavigateToRegistration()
        {
            _gtkRouter.NavigateToRegisterUseCase();
        }
    }
}
