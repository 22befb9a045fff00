/*
 * Forwards the navigation requests of workspace preparation to the injected GTK router, which does
 * all the page switching. The class keeps only that reference. Most calls map to the router method
 * of the same name, with two remaps: reconnect goes to reauthentication, and WarpDrive is sent
 * with a null second argument. The Highlander, DCV and smart-card routes throw
 * NotImplementedException, so a caller that reaches them gets an exception instead of a page.
 */
using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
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
            // No null check is made. A null router fails only on the first navigation call.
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
        /// <summary>
        /// The allocated resource is passed on unchanged to the router's provisioning page.
        /// </summary>
        public void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource)
        {
            _gtkRouter.NavigateToPcoipSessionProvisionUseCase(pcoipAllocatedResource);
        }

        public void NavigateToSessionEndedUseCase()
        {
            _gtkRouter.NavigateToSessionEndedUseCase();
        }

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method)
        {
            // Only the authentication method is passed on; the router's second parameter always
            // receives null from here.
            _gtkRouter.NavigateToWarpDrive(method, null);
        }

        /// <summary>
        /// Linux streams PCoIP only and has no smart-card page; these routes are not taken here.
        /// </summary>
        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource highlanderResourceResource)
        {
            throw new NotImplementedException();
        }

        public void NavigateToDcvStreamingUseCase(PreparedDcvResource dcvResource)
        {
            // Throws with no message; the DCV resource is not used.
            throw new NotImplementedException();
        }

        public void NavigateToSmartCardPinUseCase(BrokerAllocateResourceResponseDto brokerAllocateResource)
        {
            // The broker allocation response is not used, and the call throws like the other
            // unsupported routes.
            throw new NotImplementedException();
        }
    }
}
