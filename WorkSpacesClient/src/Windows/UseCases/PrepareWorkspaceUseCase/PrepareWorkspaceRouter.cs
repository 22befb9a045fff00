/*
 * Turns each outcome of preparing a workspace into the next screen. Most routes go through the
 * navigation service's NavigateTo, and its callback hands the new presenter what it needs: a
 * reauthentication method, an error context, a WarpDrive method or the allocated PCoIP resource.
 * Highlander and DCV resources go straight to the session factory, which builds the streaming
 * session instead of a page being opened here. The smart-card route builds an error context and
 * reuses NavigateToErrorUseCase, so it ends on the same error page as any other failure.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Windows.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.PcoipSessionProvisionUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;
using WorkSpacesClient.Windows.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.Windows.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// The ways on from preparing the signed-in workspace: a PCoIP workspace goes to its session
    /// provisioning page, a WSP (Highlander) or DCV one to the session factory. The Windows client has
    /// no smart-card PIN page, so that ends on the error page.
    /// </summary>
    public class PrepareWorkspaceRouter : IPrepareWorkspaceRouter
    {
        private readonly INavigationService _navigationService;
        private readonly ISessionFactory _sessionFactory;

        public PrepareWorkspaceRouter(INavigationService navigationService, ISessionFactory sessionFactory)
        {
            _navigationService = navigationService;
            _sessionFactory = sessionFactory;
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToRegisterUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToReconnectUseCase()
        {
            // Reconnect always starts the reauthenticate page with a new
            // ReauthenticateAuthenticationMethod; nothing from the earlier sign-in is passed in.
            _navigationService.NavigateTo<ReauthenticateViewModel, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>(
                (vm, p) => { p.Initialise(new ReauthenticateAuthenticationMethod()); });
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The error presenter receives the context through SetErrorContext in the callback,
            // exactly as the caller gave it.
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }

        public void NavigateToSessionEndedUseCase()
        {
            _navigationService.NavigateTo<SessionEndedViewModel, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>();
        }

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method)
        {
            // The caller's method goes to Initialise, with null as the second argument.
            _navigationService.NavigateTo<WarpDriveAuthenticationWebViewModel, WarpDriveAuthenticationPresenter, IWarpDriveAuthenticationPresenterInput, IWarpDriveAuthenticationPresenterOutput>(
                (vm, p) => { p.Initialise(method, null); });
        }

        public void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource)
        {
            // The PCoIP allocation goes to SessionProvisionPresenter, and the page shown is
            // PcoipSessionProvisionViewModel, whose cancel button calls the presenter's
            // CancelOperation.
            _navigationService.NavigateTo<PcoipSessionProvisionViewModel, SessionProvisionPresenter, ISessionProvisionPresenterInput, ISessionProvisionPresenterOutput>(
                (vm, p) => { p.Initialise(pcoipAllocatedResource); });
        }

        /// <summary>
        /// There is no NavigateTo here: the session factory builds a WSP session from the prepared
        /// resource, and what the user sees next is up to that factory.
        /// </summary>
        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource highlanderResourceResource) => _sessionFactory.ConstructHighlanderSession(highlanderResourceResource);

        public void NavigateToDcvStreamingUseCase(PreparedDcvResource dcvResource) => _sessionFactory.ConstructDcvSession(dcvResource);

        /// <summary>
        /// Every smart-card PIN request ends on the error page with PresessionGenericError and a
        /// message naming the smart-card PIN page.
        /// </summary>
        public void NavigateToSmartCardPinUseCase(BrokerAllocateResourceResponseDto brokerAllocateResource) => NotInThisBuild(ErrorCode.PresessionGenericError, "The smart-card PIN page");

        private void NotInThisBuild(ErrorCode errorCode, string what)
        {
            // The exception is built only for its GetErrorContext result and is never thrown. For
            // the smart-card case, the message reads "The smart-card PIN page is not part of this
            // Windows build".
            NavigateToErrorUseCase(new WorkspacesClientException(errorCode, $"{what} is not part of this Windows build").GetErrorContext());
        }
    }
}
