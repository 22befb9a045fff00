/*
 * Routes the pre-session step to its next screen. Authentication is handed to the authenticate
 * manager together with the chosen methods and the startup config. Error and registration screens
 * are opened through RouterService. The error screen receives its context through a callback on
 * the new presenter.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Droid.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase
{
    public class BeginPreSessionRouter : IBeginPreSessionRouter
    {
        private readonly RouterService _routerService;
        private readonly IAuthenticateManager _authenticateManager;

        public BeginPreSessionRouter(RouterService routerService, IAuthenticateManager authManager)
        {
            _routerService = routerService;
            _authenticateManager = authManager;
        }

        public void NavigateToAuthenticationUseCase(IEnumerable<BaseAuthenticationMethod> methods, StartUpConfigDto startUpConfigDto)
        {
            _authenticateManager.ProceedTo(methods, startUpConfigDto);
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The callback gets the created view and presenter, and the error context is passed
            // only to the presenter.
            _routerService.NavigateTo<ErrorFragment, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>((vc, p) =>
            {
                p.SetErrorContext(context);
            });
        }

        public void NavigateToRegisterUseCase()
        {
             // Opens registration with no setup callback, so its presenter keeps its defaults.
             _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }
    }
}
