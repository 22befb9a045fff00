/*
 * Sends the result of preparing a workspace on to its next step. Sign-in exits (begin pre-session,
 * register, reconnect, error and WarpDrive) pass to the shared authentication router. Highlander
 * and DCV resources go straight to MacSessionFactory, which builds the streaming session. A PCoIP
 * allocation and a smart-card sign-in first open a page through RouterService, whose callback
 * hands the resource to the new presenter. A cancel goes to the session-ended page as a
 * user-initiated disconnect.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.SmartCardPinUseCase;
using WorkSpacesClient.macOS.UseCases.PcoipSessionProvisionUseCase;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase;

namespace WorkSpacesClient.macOS.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// From the prepared workspace to its streaming session, or back to a sign-in page.
    /// </summary>
    public class PrepareWorkspaceRouter : IPrepareWorkspaceRouter
    {
        /// <summary>
        /// Opens the PCoIP provision and smart-card PIN pages, each with a callback that receives
        /// the view controller and the presenter.
        /// </summary>
        private readonly RouterService _routerService;
        private readonly IAuthenticateRouter _authenticateRouter;
        /// <summary>
        /// Highlander and DCV get no page of their own here: the factory receives the prepared
        /// resource directly.
        /// </summary>
        private readonly MacSessionFactory _macSessionFactory;

        /// <summary>
        /// Used only when the user cancels, so that the session-ended page shows a user-initiated
        /// disconnect.
        /// </summary>
        private readonly SessionEndedRouter _sessionEndedRouter;

        public PrepareWorkspaceRouter(RouterService routerService, IAuthenticateRouter authenticateRouter, MacSessionFactory macSessionFactory, SessionEndedRouter sessionEndedRouter)
        {
            _routerService = routerService;
            _authenticateRouter = authenticateRouter;
            _macSessionFactory = macSessionFactory;
            _sessionEndedRouter = sessionEndedRouter;
        }

        public void NavigateToBeginPreSessionUseCase() => _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToRegisterUseCase() => _authenticateRouter.NavigateToRegisterUseCase();

        public void NavigateToReconnectUseCase() => _authenticateRouter.NavigateToReauthenticate();

        /// <summary>
        /// The error page's own ways back are in ErrorRouter, which leads through the
        /// authentication router again.
        /// </summary>
        public void NavigateToErrorUseCase(ErrorContextDto context) => _authenticateRouter.NavigateToErrorUseCase(context);

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method) => _authenticateRouter.NavigateToWarpDrive(method, null);

        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource highlanderResourceResource) =>
            _macSessionFactory.ConstructHighlanderSession(highlanderResourceResource);

        public void NavigateToDcvStreamingUseCase(PreparedDcvResource dcvResource) => _macSessionFactory.ConstructDcvSession(dcvResource);

        /// <summary>
        /// The presenter gets the allocation through Initialise in the callback, so the provision
        /// page works on this resource.
        /// </summary>
        public void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource) =>
            _routerService.NavigateTo<PcoipSessionProvisionViewController, SessionProvisionPresenter, ISessionProvisionPresenterInput, ISessionProvisionPresenterOutput>(
                (vc, p) => p.Initialise(pcoipAllocatedResource));

        /// <summary>The user cancelled the workspace's preparation.</summary>
        public void NavigateToSessionEndedUseCase() => _sessionEndedRouter.NavigateToSessionEndedUseCase(DisconnectReason.UserInitiated);

        /// <summary>A smart-card sign-in asks for the card's PIN before the session streams its resource.</summary>
        public void NavigateToSmartCardPinUseCase(BrokerAllocateResourceResponseDto brokerAllocateResource) =>
            _routerService.NavigateTo<PickCertViewController, SmartCardPinPresenter, ISmartCardPinPresenterInput, ISmartCardPinPresenterOutput>(
                (vc, p) => p.SetAllocatedResource(brokerAllocateResource));
    }
}
