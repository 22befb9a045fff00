/*
 * Maps each authentication-flow destination to a macOS page by asking the shared router service to
 * show a view controller and presenter pair, typed by the presenter's input and output interfaces.
 * Most calls pass a callback that receives the new view controller and presenter and gives them
 * the data the page needs. That data can be the authentication method, the startup configuration,
 * the error context or sign-in credentials. The smart card service and device given at
 * construction are held for the life of the router. They are passed only to the pages that take
 * them.
 */
using Serilog;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.macOS.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.macOS.UseCases.ErrorUseCase;
using WorkSpacesClient.macOS.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.macOS.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.macOS.UseCases.ReconnectUseCase;
using WorkSpacesClient.macOS.UseCases.WarpDriveAuthenticationUseCase;
using WorkSpacesClient.macOS.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase;
using Action = System.Action;

namespace WorkSpacesClient.macOS.UseCases.Authenticate
{
    public class AuthenticateRouter : IAuthenticateRouter
    {
        /// <summary>
        /// Performs every navigation below; it is set once in the constructor and never replaced.
        /// </summary>
        private RouterService _routerService { get; }
        /// <summary>
        /// Handed only to the WarpDrive page's view controller.
        /// </summary>
        private SmartCardService _smartCardService;
        /// <summary>
        /// The object passed in as macosDevice, handed to the WarpDrive and SSO view controllers.
        /// </summary>
        private readonly IDevice _device;
        
        public AuthenticateRouter(RouterService routerService, SmartCardService smartCardService, IDevice macosDevice)
        {
            _routerService = routerService;
            _smartCardService = smartCardService;
            _device = macosDevice;
        }

        /// <summary>
        /// Completion goes to the prepare-workspace page with no setup callback, so its presenter
        /// gets no data from this flow.
        /// </summary>
        public void NavigateToAuthenticationCompleteUseCase()
        {
             _routerService.NavigateTo<PrepareWorkspaceViewController, PrepareWorkspacePresenter,IPrepareWorkspacePresenterInput, IPrepareWorkspacePresenterOutput>();
        }

        /// <summary>
        /// The credentials default to null and are passed to the presenter as they are, null
        /// included.
        /// </summary>
        public void NavigateToBeginPreSessionUseCase(WarpdriveSuccessAuthCredentials wsc = null)
        {
            _routerService.NavigateTo<BeginPreSessionViewController, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vm, p) =>
                {
                    p.SetWarpDriveAuthInfo(wsc);
                });
        }

        public void NavigateToDeviceAuth(DeviceAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            _routerService.NavigateTo<DeviceAuthenticationViewController, DeviceAuthenticationPresenter, IDeviceAuthenticationPresenterInput, IDeviceAuthenticationPresenterOutput>((vm, p) =>
            {
                // Gives the presenter the chosen device method and the startup configuration.
                p.Initialise(method, startUpConfigDto);
            });
        }

        public void NavigateToReauthenticate()
        {
            _routerService.NavigateTo<ReauthenticateViewController, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>((vm, p) =>
            {
                // Reauthentication takes no caller data; a new method object is built on each
                // navigation.
                p.Initialise(new ReauthenticateAuthenticationMethod());
            });
        }

        public void NavigateToReconnect(ReconnectAuthenticationMethod method)
        {
            _routerService.NavigateTo<ReconnectViewController, ReconnectPresenter, IReconnectPresenterInput, IReconnectPresenterOutput>((vm, p) =>
            {
                // The reconnect method comes from the caller unchanged.
                p.Initialise(method);
            });  
        }

        public void NavigateToRegisterUseCase()
        {
            // Registration opens with no setup callback.
            _routerService.NavigateTo<RegistrationViewController, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            _routerService.NavigateTo<WarpDriveAuthenticationViewController, WarpDriveAuthenticationPresenter, IWarpDriveAuthenticationPresenterInput, IWarpDriveAuthenticationPresenterOutput>((vm, p) =>
            {
                // Only this page receives both the smart card service and the device; the SSO page
                // gets just the device.
                vm.SetSmartCardService(_smartCardService);
                vm.setDevice(_device);
                p.Initialise(method, startUpConfigDto);
            });
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _routerService.NavigateTo<ErrorViewController, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>((vc, p) =>
            {
                // Passes the caller's error context to the error presenter.
                p.SetErrorContext(context);
            });
        }

        public void NavigateToSSO(SSOAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
             _routerService.NavigateTo<SSOAuthenticationViewController, SSOAuthenticationPresenter, ISSOAuthenticationPresenterInput, ISSOAuthenticationPresenterOutput>((vm, p) => 
             {
                // The SSO view controller keeps the device to show its product version in the
                // update banner.
                vm.setDevice(_device);
                p.Initialise(method, startUpConfigDto);
             });
        }

        /// <summary>
        /// The overload taking a reconnect token is not supported here and always throws, unlike
        /// the parameterless overload above.
        /// </summary>
        public void NavigateToAuthenticationCompleteUseCase(string reconnectToken)
        {
            throw new System.NotSupportedException();
        }
    }
}
