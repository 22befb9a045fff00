/*
 * Holds the three ways on from the session-ended page as navigation-service calls: reauthenticate,
 * sign in again, or go back to registration. Each call is independent, and the router keeps no
 * state besides the navigation service.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.SessionEndedUseCase
{
    /// <summary>
    /// The ways back in from the session-ended page.
    /// </summary>
    public class SessionEndedRouter : ISessionEndedRouter
    {
        private readonly INavigationService _navigationService;

        public SessionEndedRouter(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToReconnect()
        {
            // Reconnect goes through the reauthenticate page. Its presenter gets a new
            // ReauthenticateAuthenticationMethod through Initialise in the setup callback.
            _navigationService.NavigateTo<ReauthenticateViewModel, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>(
                (vm, p) => { p.Initialise(new ReauthenticateAuthenticationMethod()); });
        }

        public void NavigateToLogin()
        {
            // Sign-in opens the pre-session stage with no setup callback.
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToRegistration()
        {
            // Change registration returns to the first page, where a registration code is entered.
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }
    }
}
