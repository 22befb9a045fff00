/*
 * Maps each step of the shared authentication flow to a Windows page, and keeps no state beyond
 * the navigation service. Every method asks the navigation service to show one view model and
 * presenter pair in the main window. Where a step needs data, the method passes a setup action
 * that hands the data to the presenter. The action runs after the pair is linked and before the
 * use case begins, so the presenter already has its method, startup config or context when it
 * starts.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Windows.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.Windows.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.Authenticate
{
    /// <summary>
    /// Leads to the sign-in page of each authentication method, and on from a sign-in.
    /// </summary>
    public class AuthenticateRouter : IAuthenticateRouter
    {
        private readonly INavigationService _navigationService;

        public AuthenticateRouter(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// A finished sign-in leads on to preparing the workspace, with no setup passed.
        /// </summary>
        public void NavigateToAuthenticationCompleteUseCase()
        {
            _navigationService.NavigateTo<PrepareWorkspaceViewModel, PrepareWorkspacePresenter, IPrepareWorkspacePresenterInput, IPrepareWorkspacePresenterOutput>();
        }

        /// <summary>
        /// The credentials are handed to the presenter as given, including the default null.
        /// </summary>
        public void NavigateToBeginPreSessionUseCase(WarpdriveSuccessAuthCredentials wsc = null)
        {
            _navigationService.NavigateTo<BeginPreSessionViewModel, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vm, p) => { p.SetWarpDriveAuthInfo(wsc); });
        }

        public void NavigateToRegisterUseCase()
        {
            // Registration is reached with nothing handed to its presenter.
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        /// <summary>
        /// Unlike the other sign-in pages, the caller passes no method here; a new
        /// ReauthenticateAuthenticationMethod is made on each call.
        /// </summary>
        public void NavigateToReauthenticate()
        {
            _navigationService.NavigateTo<ReauthenticateViewModel, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>(
                (vm, p) => { p.Initialise(new ReauthenticateAuthenticationMethod()); });
        }

        /// <summary>
        /// The SSO, WarpDrive and device pages pass both the method and the startup config to
        /// Initialise, so each presenter gets the startup config along with its method.
        /// </summary>
        public void NavigateToSSO(SSOAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            _navigationService.NavigateTo<SSOAuthenticationViewModel, SSOAuthenticationPresenter, ISSOAuthenticationPresenterInput, ISSOAuthenticationPresenterOutput>(
                (vm, p) => { p.Initialise(method, startUpConfigDto); });
        }

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            // The view model here is the web variant, paired with the WarpDrive presenter and its
            // interfaces.
            _navigationService.NavigateTo<WarpDriveAuthenticationWebViewModel, WarpDriveAuthenticationPresenter, IWarpDriveAuthenticationPresenterInput, IWarpDriveAuthenticationPresenterOutput>(
                (vm, p) => { p.Initialise(method, startUpConfigDto); });
        }

        /// <summary>
        /// Reconnect takes only its method, with no startup config.
        /// </summary>
        public void NavigateToReconnect(ReconnectAuthenticationMethod method)
        {
            _navigationService.NavigateTo<ReconnectViewModel, ReconnectPresenter, IReconnectPresenterInput, IReconnectPresenterOutput>(
                (vm, p) => { p.Initialise(method); });
        }

        public void NavigateToDeviceAuth(DeviceAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            _navigationService.NavigateTo<DeviceAuthenticationViewModel, DeviceAuthenticationPresenter, IDeviceAuthenticationPresenterInput, IDeviceAuthenticationPresenterOutput>(
                (vm, p) => { p.Initialise(method, startUpConfigDto); });
        }

        /// <summary>
        /// The error context is set before the error use case begins, so it is in place when the
        /// error presenter starts.
        /// </summary>
        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }
    }
}
