/*
 * Carries out the session-ended screen's navigation choices. Login and registration open screens
 * through RouterService, while reconnect goes to the authentication manager instead of a screen.
 */
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Droid.UseCases.SessionEndedUseCase
{
    public class SessionEndedRouter : ISessionEndedRouter
    {
        private readonly RouterService _routerService;
        private readonly IAuthenticateManager _authenticationManager;
        
        public SessionEndedRouter(RouterService routerService, IAuthenticateManager authenticationManager)
        {
            _routerService = routerService;
            _authenticationManager = authenticationManager;
        }

        public void NavigateToLogin()
        {
            // Each target is named by its fragment, its presenter and the presenter's input and
            // output interfaces.
            _routerService.NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter,
                IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }
        public void NavigateToReconnect()
        {
            // No screen is opened here; reconnecting starts re-authentication through
            // IAuthenticateManager.
            _authenticationManager.BeginReauthenticate();
        }
        public void NavigateToRegistration()
        {
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter,
                IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }
    }
}
