/*
 * Each way out of the error page becomes one call on the navigation service: the registration
 * page, the pre-session (sign-in) stage, or reauthentication. A target is named by four types: its
 * view model, its presenter, and the presenter's input and output interfaces.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.ErrorUseCase
{
    /// <summary>
    /// The ways out of the error page.
    /// </summary>
    public class ErrorRouter : IErrorRouter
    {
        /// <summary>
        /// The router's only collaborator and its only state, so each route is one call on it.
        /// </summary>
        private readonly INavigationService _navigationService;

        public ErrorRouter(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToRegistrationPage()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToLoginPage()
        {
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToReconnect()
        {
            // Only this route passes a setup callback: it hands the new reauthenticate presenter a
            // new ReauthenticateAuthenticationMethod through Initialise. The other routes leave
            // their presenters as built.
            _navigationService.NavigateTo<ReauthenticateViewModel, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>(
                (vm, p) => { p.Initialise(new ReauthenticateAuthenticationMethod()); });
        }

        /// <summary>
        /// The Windows client has no smart-card PIN page; the error page stays.
        /// </summary>
        public void NavigateToPinPage()
        {
        }
    }
}
