/*
 * Routes the error screen's navigation requests. The login and registration pages open through
 * RouterService with their fragment and presenter types. Reconnect is handed to the authentication
 * manager's reauthenticate flow instead of a direct screen change.
 */
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Droid.UseCases.ErrorUseCase
{
    public class ErrorRouter : IErrorRouter
    {
        private readonly RouterService _routerService;
        /// <summary>
        /// Used only by NavigateToReconnect.
        /// </summary>
        private readonly IAuthenticateManager _authenticateManager;

        public ErrorRouter(RouterService router, IAuthenticateManager authenticateManager)
        {
            _routerService = router;
            _authenticateManager = authenticateManager;
        }

        public void NavigateToLoginPage()
        {
            _routerService.NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToPinPage()
        {
            throw new System.NotSupportedException();
        }

        public void NavigateToReconnect()
        {
            // Starts reauthentication through the manager; no screen is opened directly here.
            _authenticateManager.BeginReauthenticate();
        }

        public void NavigateToRegistrationPage()
        {
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }
    }
}
