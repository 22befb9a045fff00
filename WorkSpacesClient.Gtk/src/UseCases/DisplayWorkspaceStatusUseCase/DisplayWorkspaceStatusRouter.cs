/*
 * Carries out the status screen's navigation requests by forwarding each one to the shared
 * IGtkRouter, which does the actual view switching. The router holds no state of its own, and each
 * method makes exactly one router call.
 */
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.DisplayWorkspaceStatusUseCase
{
    public class DisplayWorkspaceStatusRouter : IDisplayWorkspaceStatusRouter
    {
        private IGtkRouter _gtkRouter;

        public DisplayWorkspaceStatusRouter(IGtkRouter gtkRouter)
        {
            _gtkRouter = gtkRouter;
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _gtkRouter.NavigateToBeginPreSessionUseCase();
        }

        public void NavigateToReconnectUseCase()
        {
            // The reconnect use case is reached through the GTK router's re-authenticate
            // navigation.
            _gtkRouter.NavigateToReauthenticate();
        }

        public void NavigateToRegistrationUseCase()
        {
            _gtkRouter.NavigateToRegisterUseCase();
        }

        public void NavigateToPrepareWorkspaceUseCase()
        {
            _gtkRouter.NavigateToPrepareWorkspaceUseCase();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _gtkRouter.NavigateToErrorUseCase(context);
        }
    }
}
