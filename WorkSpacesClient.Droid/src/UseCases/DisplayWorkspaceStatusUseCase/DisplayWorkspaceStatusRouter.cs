/*
 * Maps each navigation request from the workspace-status flow onto the shared RouterService. Every
 * method passes a fragment, its presenter, and the presenter's input and output interfaces as type
 * arguments. Two methods also pass a callback that receives the new presenter, so data such as an
 * authentication method or an error context reaches it as part of the navigation rather than
 * through a later call.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Droid.UseCases.DisplayWorkspaceStatusUseCase
{
    public class DisplayWorkspaceStatusRouter : IDisplayWorkspaceStatusRouter
    {
        /// <summary>
        /// Supplied by the constructor and used by every navigation method; the router keeps no
        /// other state.
        /// </summary>
        private readonly RouterService _routerService;

        public DisplayWorkspaceStatusRouter(RouterService routerService)
        {
            _routerService = routerService;
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _routerService
                .NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToReconnectUseCase()
        {
            // The callback ignores its first argument and gives the presenter a new
            // ReauthenticateAuthenticationMethod, so the reauthenticate screen starts with that
            // method.
            _routerService.NavigateTo<ReauthenticateFragment, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>((vm, p) =>
                p.Initialise(new ReauthenticateAuthenticationMethod()));
        }

        public void NavigateToRegistrationUseCase()
        {
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToPrepareWorkspaceUseCase()
        {
            _routerService.NavigateTo<PrepareWorkspaceFragment, PrepareWorkspacePresenter, IPrepareWorkspacePresenterInput, IPrepareWorkspacePresenterOutput>();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The lambda captures the error context and passes it to the error presenter through
            // SetErrorContext.
            _routerService.NavigateTo<ErrorFragment, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>((vc, p) => p.SetErrorContext(context));
        }
    }
}
