/*
 * Sends PCoIP session provisioning on to its next step. Pages (reauthenticate, sign-in,
 * registration, error, session ended) are opened through the navigation service. A prepared
 * resource is handed to the session factory, which builds the PCoIP session itself. The router
 * holds only these two injected services, and no call depends on an earlier one.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;
using WorkSpacesClient.Windows.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.Windows.UseCases.PcoipSessionProvisionUseCase
{
    /// <summary>
    /// Routes out of PCoIP session provisioning: pages through the navigation service, streaming
    /// through the session factory.
    /// </summary>
    public class PcoipSessionProvisionRouter : ISessionProvisionRouter
    {
        /// <summary>
        /// Opens every page route; each route names its target as a view model, a presenter and
        /// that presenter's input and output interfaces.
        /// </summary>
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Used only by the streaming route. Streaming does not go through navigation but through
        /// this factory.
        /// </summary>
        private readonly ISessionFactory _sessionFactory;

        public PcoipSessionProvisionRouter(INavigationService navigationService, ISessionFactory sessionFactory)
        {
            _navigationService = navigationService;
            _sessionFactory = sessionFactory;
        }

        public void NavigateToReconnectUseCase()
        {
            // The setup callback gives the new reauthenticate presenter a new
            // ReauthenticateAuthenticationMethod through Initialise, before that presenter is
            // used.
            _navigationService.NavigateTo<ReauthenticateViewModel, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>(
                (vm, p) => { p.Initialise(new ReauthenticateAuthenticationMethod()); });
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            // No setup callback, so the pre-session presenter starts without a StartUpConfigDto,
            // unlike the route from registration, which sets one.
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToRegisterUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The error context goes to the new error presenter's SetErrorContext in the setup
            // callback, so the error page shows this provisioning failure.
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }

        /// <summary>A null resource means there is nothing to stream, so the page stays.</summary>
        public void NavigateToStreamingUseCase(PreparedResource resource)
        {
            // On null, nothing else happens: no navigation and no error page.
            if (resource != null)
            {
                // Builds the session directly from the prepared resource.
                _sessionFactory.ConstructPcoipSession(resource);
            }
        }

        public void NavigateToSessionEndedUseCase()
        {
            // Opens the session-ended page with no setup, so its presenter fills in the page data
            // itself.
            _navigationService.NavigateTo<SessionEndedViewModel, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>();
        }
    }
}
