/*
 * Android implementation of IAuthenticateRouter that moves the authentication flow between
 * screens. Each method calls RouterService.NavigateTo with a fragment, a presenter and that
 * presenter's input and output interfaces. Some calls also pass a callback that gives the target
 * presenter its starting data, such as the authentication method, the startup config, an error
 * context or the credentials. The RouterService passed to the constructor is the only state.
 * NavigateToSSO throws instead of navigating.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Droid.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Droid.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;

using Authenticate_Reauthenticate = WorkSpacesClient.Droid.UseCases.Authenticate.Reauthenticate;

namespace WorkSpacesClient.Droid.UseCases.Authenticate
{
    public class AuthenticateRouter : IAuthenticateRouter
    {
        /// <summary>
        /// Set once by the constructor and read-only afterwards; every navigation below goes
        /// through it.
        /// </summary>
        private RouterService _routerService { get; }

        public AuthenticateRouter(RouterService routerService)
        {
            _routerService = routerService;
        }

        public void NavigateToAuthenticationCompleteUseCase()
        {
            // No callback is passed, so this router hands the PrepareWorkspace presenter no data.
            _routerService.NavigateTo<PrepareWorkspaceFragment, PrepareWorkspacePresenter, IPrepareWorkspacePresenterInput, IPrepareWorkspacePresenterOutput>();
        }

        public void NavigateToDeviceAuth(DeviceAuthenticationMethod method,
                                         StartUpConfigDto startUpConfigDto)
        {
            // The callback gets the view and the presenter; method and startUpConfigDto are
            // captured here and handed to the presenter's Initialise.
            _routerService.NavigateTo<DeviceAuthenticationFragment, DeviceAuthenticationPresenter, IDeviceAuthenticationPresenterInput, IDeviceAuthenticationPresenterOutput>(
                                                                                                      (vm, p) => p.Initialise(method,
                                                                                                                              startUpConfigDto));
        }

        public void NavigateToReconnect(ReconnectAuthenticationMethod method)
        {
            _routerService.NavigateTo<ReconnectFragment, ReconnectPresenter, IReconnectPresenterInput, IReconnectPresenterOutput>((vm, p) => p.Initialise(method));
        }

        public void NavigateToRegisterUseCase()
        {
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method,
                                        StartUpConfigDto startUpConfigDto)
        {
            _routerService.NavigateTo<WarpDriveAuthenticationFragment, WarpDriveAuthenticationPresenter, IWarpDriveAuthenticationPresenterInput, IWarpDriveAuthenticationPresenterOutput>((vc, p) => p.Initialise(method, startUpConfigDto));
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _routerService.NavigateTo<ErrorFragment, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>((vc, p) => p.SetErrorContext(context));
        }

        public void NavigateToReauthenticate()
        {
            // The fragment type is reached through the Authenticate_Reauthenticate alias. The
            // presenter gets a new ReauthenticateAuthenticationMethod on every call.
            _routerService.NavigateTo<Authenticate_Reauthenticate.ReauthenticateFragment, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>((vm, p) => p.Initialise(new ReauthenticateAuthenticationMethod()));
        }

        public void NavigateToBeginPreSessionUseCase(WarpdriveSuccessAuthCredentials wsc = null)
        {
            // The argument is passed on even when it is null. When this is called without
            // credentials, the BeginPreSession presenter receives null from SetWarpDriveAuthInfo.
            _routerService.NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>((vm, p) => p.SetWarpDriveAuthInfo(wsc));
        }
        public void NavigateToSSO(SSOAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            // There is no SSO screen in this router. A caller gets a WorkspacesClientException
            // with code SsoNavigationFromLoginPageWithWrongPresenter, and no navigation takes
            // place.
            throw new Common.Infrastructure.ExceptionHandler.WorkspacesClientException(Common.Infrastructure.ExceptionHandler.ErrorCode.SsoNavigationFromLoginPageWithWrongPresenter);
        }
    }
}
