/*
 * Holds the startup routes of the Windows client. PerformStartupActions wires the menu presenter
 * to its interactor and output, starts menu rendering, and then starts the health checks. Each
 * Navigate method opens one first page and hands the startup configuration to its presenter
 * through the NavigateTo callback. The one login mode without a page, Triple, goes to the error
 * page with WspUnsupported.
 */
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.BeginAuthenticatorUseCase;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.BeginAuthenticatorUseCase;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.StartupUseCase
{
    /// <summary>
    /// Routes the start of the program to its first page, after the menu and the health checks
    /// have been set going.
    /// </summary>
    public class StartupRouter : IStartupRouter
    {
        private readonly INavigationService _navigationService;
        private readonly IHealthCheckInteractor _healthCheckInteractor;
        private readonly IMenuPresenterInput _menuPresenter;
        private readonly MenuInteractor _menuInteractor;
        /// <summary>
        /// This is the output that PerformStartupActions gives to the menu presenter.
        /// </summary>
        private readonly IMenuPresenterOutput _menu;

        public StartupRouter(INavigationService navigationService, IHealthCheckInteractor healthCheckInteractor, IMenuPresenterInput menuPresenter, MenuInteractor menuInteractor, IMenuPresenterOutput menu)
        {
            _navigationService = navigationService;
            _healthCheckInteractor = healthCheckInteractor;
            _menuPresenter = menuPresenter;
            _menuInteractor = menuInteractor;
            _menu = menu;
        }

        public void NavigateToRegisterUseCase(StartUpConfigDto dto)
        {
            // The registration, pre-session and authenticator pages all get the same
            // StartUpConfigDto through their presenter's StartUpConfigDto property.
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>(
                (vm, p) => { p.StartUpConfigDto = dto; });
        }

        public void NavigateToBeginPreSessionUseCase(StartUpConfigDto dto)
        {
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vm, p) => { p.StartUpConfigDto = dto; });
        }

        public void NavigateToBeginAuthenticatorUseCase(StartUpConfigDto dto)
        {
            _navigationService.NavigateTo<BeginAuthenticatorViewModel, BeginAuthenticatorPresenter, IBeginAuthenticatorPresenterInput, IBeginAuthenticatorPresenterOutput>(
                (vm, p) => { p.StartUpConfigDto = dto; });
        }

        public void NavigateToHighlanderHomerunConnection(HomerunConfig dto)
        {
            // Homerun takes a HomerunConfig rather than a StartUpConfigDto and sets it on the
            // presenter's startUpConfigDto member.
            _navigationService.NavigateTo<HomerunViewModel, HighlanderHomerunPresenter, IHighlanderHomerunPresenterInput, IHighlanderHomerunPresenterOutput>(
                (vm, p) => { p.startUpConfigDto = dto; });
        }

        /// <summary>
        /// _menuPresenter must be a MenuPresenter instance, or both casts throw
        /// InvalidCastException before any menu or health-check work starts. The interactor and
        /// output are set first, so the presenter holds both when InitMenuRendering is called, and
        /// the health checks start last.
        /// </summary>
        public void PerformStartupActions(StartUpConfigDto dto)
        {
            ((MenuPresenter)_menuPresenter).SetMenuInteractor(_menuInteractor);
            ((MenuPresenter)_menuPresenter).SetPresenterOutput(_menu);
            _menuPresenter.InitMenuRendering();
            _healthCheckInteractor.Start();
        }

        /// <summary>
        /// The Windows client has no page for this login mode: it shows the error page.
        /// </summary>
        public void NavigateToHighlanderTripleStreaming()
        {
            // The exception is never thrown here; only its error context, with WspUnsupported and
            // the Triple message, reaches the error presenter.
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(new WorkspacesClientException(ErrorCode.WspUnsupported, "Login mode of Triple is not supported on this platform").GetErrorContext()); });
        }
    }
}
