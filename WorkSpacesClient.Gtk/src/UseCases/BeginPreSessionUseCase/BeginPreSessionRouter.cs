/*
 * Routes pre-session navigation. Register and error requests go straight to the GTK router, while
 * an authentication request passes the available methods and startup config to the authenticate
 * manager.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.BeginPreSessionUseCase
{
    public class BeginPreSessionRouter : IBeginPreSessionRouter
    {
        private readonly IGtkRouter _gtkRouter;
        private readonly IAuthenticateManager _authManager;

        public BeginPreSessionRouter(IGtkRouter gtkRouter, IAuthenticateManager authManager)
        {
            _gtkRouter = gtkRouter;
            _authManager = authManager;
        }

        public void NavigateToRegisterUseCase()
        {
            _gtkRouter.NavigateToRegisterUseCase();
        }

        public void NavigateToAuthenticationUseCase(IEnumerable<BaseAuthenticationMethod> methods, StartUpConfigDto startUpConfigDto)
        {
            // This router neither inspects nor filters the method list; choosing a method is left
            // to the manager's ProceedTo.
            _authManager.ProceedTo(methods, startUpConfigDto);
        }

        public void NavigateToErrorUseCase(ErrorContextDto e)
        {
            _gtkRouter.NavigateToErrorUseCase(e);
        }
    }
}
