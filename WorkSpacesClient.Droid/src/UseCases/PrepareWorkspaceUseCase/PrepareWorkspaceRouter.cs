/*
 * Maps each navigation request from the shared workspace-preparation code onto an Android screen,
 * all through one RouterService. Each handled route names a fragment, its presenter and the
 * presenter's input and output interfaces as type arguments. Where a target needs data, the router
 * hands it to the presenter inside the callback passed to NavigateTo. No route checks or stores
 * its argument, and every call is independent of the others.
 */
using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.PcoipSessionProvisionUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.Droid.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Routes from workspace preparation. Only sign-in, registration, PCoIP provisioning, error and
    /// session-ended are handled; every other target throws NotImplementedException.
    /// </summary>
    public class PrepareWorkspaceRouter : IPrepareWorkspaceRouter
    {
        /// <summary>
        /// The router's only state; every handled route goes through this one service.
        /// </summary>
        private readonly RouterService _routerService;

        public PrepareWorkspaceRouter(RouterService routerService)
        {
            _routerService = routerService;
        }

        public void NavigateToReconnectUseCase()
        {
            throw new NotImplementedException();
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            // No callback is given here, so the sign-in presenter gets no data from this use case.
            _routerService.NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToRegisterUseCase()
        {
            // As with sign-in, registration opens with no callback, so nothing from the
            // preparation step reaches that presenter.
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        /// <summary>
        /// The allocated resource reaches the provisioning presenter through Initialise inside the
        /// navigation callback, before its screen starts work.
        /// </summary>
        public void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource)
        {
            _routerService
                .NavigateTo<SessionProvisionFragment, SessionProvisionPresenter, ISessionProvisionPresenterInput, ISessionProvisionPresenterOutput>((vm, p) =>
                {
                    p.Initialise(pcoipAllocatedResource);
                });
        }

        /// <summary>
        /// Calling any target that throws here ends in an exception at runtime, so shared code must
        /// not route to it on this platform.
        /// </summary>
        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource resource)
        {
            throw new NotImplementedException();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _routerService
                .NavigateTo<ErrorFragment, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>((vc, p) =>
                {
                    // The context is handed to the presenter without a null check, so a null
                    // context arrives there unchanged.
                    p.SetErrorContext(context);
                });
        }

        public void NavigateToSessionEndedUseCase()
        {
            // This route takes no parameters, so the session-ended presenter gets the same fixed
            // disconnect reason on every call.
            _routerService
                .NavigateTo<SessionEndedFragment, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>((vc, p) =>
                {
                    // Reaching session-ended from here always reports Quit as the disconnect
                    // reason.
                    p.SetDisconnectReason(Common.Protocol.DisconnectReason.UserInitiated);
                });
        }

        public void NavigateToSmartCardPinUseCase(BrokerAllocateResourceResponseDto brokerAllocateResource)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The prepared DCV resource is never read, because the method throws first.
        /// </summary>
        public void NavigateToDcvStreamingUseCase(PreparedDcvResource dcvResource)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The authentication method argument is ignored, because the method throws before using
        /// it.
        /// </summary>
        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method)
        {
            throw new NotImplementedException();
        }
    }
}
