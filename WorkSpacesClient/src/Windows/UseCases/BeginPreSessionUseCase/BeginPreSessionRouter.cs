/*
 * Sends the pre-session flow to its next screen. Registration and error screens go through the
 * navigation service, and authentication is handed to the authenticate manager along with the
 * methods and startup configuration. The router keeps no state beyond the two injected services,
 * so each call is independent.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase
{ 
    public class BeginPreSessionRouter : IBeginPreSessionRouter
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthenticateManager _authManager;

        public BeginPreSessionRouter(INavigationService navigationService, IAuthenticateManager authManager)
        {
            _navigationService = navigationService;
            _authManager = authManager;
        }

        public void NavigateToRegisterUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        /// <summary>
        /// Unlike the other routes, this does not navigate directly; the manager decides where to
        /// go from the given methods and startup configuration.
        /// </summary>
        public void NavigateToAuthenticationUseCase(IEnumerable<BaseAuthenticationMethod> methods, StartUpConfigDto startUpConfigDto)
        {
            _authManager.ProceedTo(methods, startUpConfigDto);
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The callback passes the error context to the presenter that NavigateTo supplies, so
            // the error screen shows this particular failure.
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(((vm, p) =>
            {
                p.SetErrorContext(context);
            }));
        }

    }
}
