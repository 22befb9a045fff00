/*
 * Moves the registration flow on to the pre-session screen through the router service, carrying
 * the start-up settings along.
 */
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;

namespace WorkSpacesClient.Droid.UseCases.RegistrationUseCase
{
    public class RegistrationRouter: IRegistrationRouter
    {
        private readonly RouterService _routerService;

        public RegistrationRouter(RouterService routerService)
        {
            _routerService = routerService;
        }
        
        public void NavigateToBeginPresessionUseCase(bool newSession, StartUpConfigDto startUpConfigDto)
        {
            // The type arguments name the fragment, the presenter and the two interfaces that
            // connect them.
            _routerService.NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vm, p) =>
                {
                    // The callback sets the start-up configuration on the new screen's presenter,
                    // which is how the value reaches it.
                    p.StartUpConfigDto = startUpConfigDto;
                });
        }

        public void NavigateToHighlanderStreaming()
        {
        }
    }
}
