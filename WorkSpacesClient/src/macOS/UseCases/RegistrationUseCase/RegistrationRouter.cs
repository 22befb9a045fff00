/*
 * Opens the begin-pre-session page after registration through the router service and hands the
 * startup configuration to the new presenter.
 */
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;

namespace WorkSpacesClient.macOS.UseCases
{
    /// <summary>
    /// From registration the user goes on to sign in.
    /// </summary>
    public class RegistrationRouter : IRegistrationRouter
    {
        private readonly RouterService _routerService;

        public RegistrationRouter(RouterService routerService)
        {
            _routerService = routerService;
        }

        /// <summary>
        /// The startup configuration is set on the presenter inside the callback that the router
        /// service runs with the new view controller and presenter. The view controller itself is
        /// not touched.
        /// </summary>
        public void NavigateToBeginPresessionUseCase(bool newSession, StartUpConfigDto startUpConfigDto)
        {
            _routerService.NavigateTo<BeginPreSessionViewController, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vc, p) =>
                {
                    p.StartUpConfigDto = startUpConfigDto;
                });
        }
    }
}
