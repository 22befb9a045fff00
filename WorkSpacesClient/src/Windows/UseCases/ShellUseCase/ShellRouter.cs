/*
 * Gives the shell a single route: back to the registration page through the navigation service.
 */
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.ShellUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.ShellUseCase
{
    /// <summary>
    /// Created per resolve by the bootstrap; the navigation service it wraps is the shared single
    /// instance.
    /// </summary>
    public class ShellRouter : IShellRouter
    {
        private readonly INavigationService _navigationService;

        public ShellRouter(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToRegisterUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }
    }
}
