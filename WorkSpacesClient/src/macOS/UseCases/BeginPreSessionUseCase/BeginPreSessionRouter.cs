/*
 * Sends the begin-pre-session step on to its next page. The registration and error pages go
 * through the shared authenticate router. The sign-in path goes through the authenticate manager,
 * which gets the sign-in methods together with the startup configuration. The router keeps no
 * state beyond the two collaborators given to its constructor.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.macOS.UseCases.BeginPreSessionUseCase
{
    /// <summary>
    /// Hands the registration's sign-in methods to the authenticate manager, which opens the page of
    /// the first one.
    /// </summary>
    public class BeginPreSessionRouter : IBeginPreSessionRouter
    {
        private readonly IAuthenticateRouter _authenticateRouter;
        private readonly IAuthenticateManager _authManager;

        public BeginPreSessionRouter(IAuthenticateRouter authenticateRouter, IAuthenticateManager authManager)
        {
            _authenticateRouter = authenticateRouter;
            _authManager = authManager;
        }

        public void NavigateToRegisterUseCase()
        {
            _authenticateRouter.NavigateToRegisterUseCase();
        }

        /// <summary>
        /// The methods and the startup configuration are passed on unchanged, and the manager's
        /// ProceedTo decides which method's page opens.
        /// </summary>
        public void NavigateToAuthenticationUseCase(IEnumerable<BaseAuthenticationMethod> methods, StartUpConfigDto startUpConfigDto)
        {
            _authManager.ProceedTo(methods, startUpConfigDto);
        }

        public void NavigateToErrorUseCase(ErrorContextDto e)
        {
            _authenticateRouter.NavigateToErrorUseCase(e);
        }
    }
}
