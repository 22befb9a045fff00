/*
 * Carries the presenter's choice of where to go next to the navigation service. Each method names
 * one target use case through its view model, presenter and interface types. Reconnect and error
 * pass a set-up step, so their presenter gets its authentication method or error context before
 * its view shows and before its use case begins.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.DisplayWorkspaceStatusUseCase
{
    /// <summary>
    /// The ways on from the page that follows a self-service action on the workspace.
    /// </summary>
    public class DisplayWorkspaceStatusRouter : IDisplayWorkspaceStatusRouter
    {
        /// <summary>
        /// Does every page switch; this router keeps no other state.
        /// </summary>
        private readonly INavigationService _navigationService;

        public DisplayWorkspaceStatusRouter(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            // These targets need no set-up, so the overload without an action is used.
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToReconnectUseCase()
        {
            // The presenter is initialised with a reauthentication method in the set-up step,
            // which runs before BeginUseCase is queued.
            _navigationService.NavigateTo<ReauthenticateViewModel, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>(
                (vm, p) => { p.Initialise(new ReauthenticateAuthenticationMethod()); });
        }

        public void NavigateToRegistrationUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToPrepareWorkspaceUseCase()
        {
            _navigationService.NavigateTo<PrepareWorkspaceViewModel, PrepareWorkspacePresenter, IPrepareWorkspacePresenterInput, IPrepareWorkspacePresenterOutput>();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The error context reaches the presenter in the set-up step, so it is already there
            // when the error use case begins.
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }
    }
}
