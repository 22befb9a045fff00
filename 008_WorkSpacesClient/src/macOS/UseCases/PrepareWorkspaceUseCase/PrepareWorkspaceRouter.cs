using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.InSession;
using WorkSpacesClient.macOS.UseCases.PcoipSessionProvisionUseCase;

namespace WorkSpacesClient.macOS.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// From the prepared workspace to its streaming session, or back to a sign-in page.
    /// </summary>
    public class PrepareWorkspaceRouter : IPrepareWorkspaceRouter
    {
        private readonly RouterService _routerService;
        private readonly IAuthenticateRouter _authenticateRouter;
        private readonly MacSessionFactory _macSessionFactory;

        public PrepareWorkspaceRouter(RouterService routerService, IAuthenticateRouter authenticateRouter, MacSessionFactory macSessionFactory)
        {
            _routerService = routerService;
            _authenticateRouter = authenticateRouter;
            _macSessionFactory = macSessionFactory;
        }

        public void NavigateToBeginPreSessionUseCase() => _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToRegisterUseCase() => _authenticateRouter.NavigateToRegisterUseCase();

        public void NavigateToReconnectUseCase() => _authenticateRouter.NavigateToReauthenticate();

        public void NavigateToErrorUseCase(ErrorContextDto context) => _authenticateRouter.NavigateToErrorUseCase(context);

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method) => _authenticateRouter.NavigateToWarpDrive(method, null);

        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource highlanderResourceResource) =>
            _macSessionFactory.ConstructHighlanderSession(highlanderResourceResource);

        public void NavigateToDcvStreamingUseCase(PreparedDcvResource dcvResource) => _macSessionFactory.ConstructDcvSession(dcvResource);

        public void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource) =>
            _routerService.NavigateTo<PcoipSessionProvisionViewController, SessionProvisionPresenter, ISessionProvisionPresenterInput, ISessionProvisionPresenterOutput>(
                (vc, p) => p.Initialise(pcoipAllocatedResource));

        /// <summary>The macOS client has no session-ended page: the user signs in again.</summary>
        public void NavigateToSessionEndedUseCase() => _authenticateRouter.NavigateToBeginPreSessionUseCase();

        /// <summary>The macOS client has no smart-card PIN page.</summary>
        public void NavigateToSmartCardPinUseCase(BrokerAllocateResourceResponseDto brokerAllocateResource) => throw new NotSupportedException();
    }
}
