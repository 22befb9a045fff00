/*
 * Routes authentication navigation on the GTK client by forwarding each request to the shared GTK
 * router. Most methods pass their arguments through unchanged. Device authentication becomes a
 * navigation to the error page instead. SSO throws rather than navigating, so callers must handle
 * that exception.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate
{
    public class AuthenticateRouter : IAuthenticateRouter
    {
        /// <summary>
        /// Receives every navigation call except NavigateToSSO.
        /// </summary>
        private readonly IGtkRouter _gtkRouter;

        public AuthenticateRouter(IGtkRouter gtkRouter)
        {
            _gtkRouter = gtkRouter;
        }

        public void NavigateToAuthenticationCompleteUseCase()
        {
            _gtkRouter.NavigateToAuthenticationCompleteUseCase();
        }

        /// <summary>
        /// The credentials default to null and are forwarded as given, so the GTK router must
        /// accept a call with no credentials.
        /// </summary>
        public void NavigateToBeginPreSessionUseCase(WarpdriveSuccessAuthCredentials wsc = null)
        {
            _gtkRouter.NavigateToBeginPreSessionUseCase(wsc);
        }

        public void NavigateToRegisterUseCase()
        {
            _gtkRouter.NavigateToRegisterUseCase();
        }

        public void NavigateToReauthenticate()
        {
            _gtkRouter.NavigateToReauthenticate();
        }

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            _gtkRouter.NavigateToWarpDrive(method, startUpConfigDto);
        }

        public void NavigateToReconnect(ReconnectAuthenticationMethod method)
        {
            _gtkRouter.NavigateToReconnect(method);
        }

        public void NavigateToDeviceAuth(DeviceAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            // Method and config are ignored; device authentication is not offered on Linux, so this
            // always reports that no sign-in method is available.
            _gtkRouter.NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.NoAuthMethodsFound).GetErrorContext());
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _gtkRouter.NavigateToErrorUseCase(context);
        }

        public void NavigateToSSO(SSOAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            // Throws instead of navigating, so control goes back to the caller as a
            // WorkspacesClientException carrying the SSO-not-supported code, and no page change
            // happens here.
            throw new WorkspacesClientException(ErrorCode.SSONotSupportedError);
        }
    }
}
