/*
 * Moves on from the registration page once a code is registered: it opens the pre-session stage
 * and gives its presenter the start-up configuration.
 */
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;

namespace WorkSpacesClient.Windows.UseCases.RegistrationUseCase
{
    /// <summary>
    /// A registered code leads on to the pre-session stage.
    /// </summary>
    public class RegistrationRouter : IRegistrationRouter
    {
        private readonly INavigationService _navigationService;

        public RegistrationRouter(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToBeginPresessionUseCase(bool newSession, StartUpConfigDto startUpConfigDto)
        {
            // The setup callback copies startUpConfigDto onto the new pre-session presenter's
            // StartUpConfigDto. The other routes to that page pass no callback and set none.
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vm, p) => { p.StartUpConfigDto = startUpConfigDto; });
        }
    }
}
