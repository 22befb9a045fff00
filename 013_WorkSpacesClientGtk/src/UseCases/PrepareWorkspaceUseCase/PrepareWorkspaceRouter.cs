using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;

namespace WorkSpacesClient.Gtk.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Passes each navigation request through to the GTK router unchanged.
    /// </summary>
    public class PrepareWorkspaceRouter : IPrepareWorkspaceRouter
    {
        private readonly Infrastructure.IGtkRouter _gtkRouter;

        public PrepareWorkspaceRouter(Infrastructure.IGtkRouter gtkRouter)
        {
            _gtkRouter = gtkRouter;
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _gtkRouter.NavigateToBeginPreSessionUseCase();
        }
        public void NavigateToRegisterUseCase()
        {
            _gtkRouter.NavigateToRegisterUseCase();
        }
        /// <summary>
        /// Reconnecting is handled by the reauthentication flow.
        /// </summary>
        public void NavigateToReconnectUseCase()
        {
            _gtkRouter.NavigateToReauthenticate();
        }
        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _gtkRouter.NavigateToErrorUseCase(context);
        }
        public void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource)
        {
            _gtkRouter.NavigateToPcoipSessionProvisionUseCase(pcoipAllocatedResource);
        }

        public void NavigateToSessionEndedUseCase()
        {
            _gtkRouter.NavigateToSessionEndedUseCase();
        }
    }
}
