/*
 * Provides one navigation target per sign-in step. Each method-specific route takes its matching
 * method object, and the SSO, WarpDrive and DeviceAuth routes also take the start-up config while
 * Reconnect does not.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate
{
    public interface IAuthenticateRouter
    {
        void NavigateToAuthenticationCompleteUseCase();
        /// <summary>
        /// wsc is optional, so a caller that passes nothing sends null.
        /// </summary>
        void NavigateToBeginPreSessionUseCase(WarpdriveSuccessAuthCredentials wsc = null);
        void NavigateToRegisterUseCase();
        void NavigateToReauthenticate();
        void NavigateToSSO(SSOAuthenticationMethod method, StartUpConfigDto startUpConfigDto);
        void NavigateToWarpDrive(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto);
        void NavigateToReconnect(ReconnectAuthenticationMethod method);
        void NavigateToDeviceAuth(DeviceAuthenticationMethod method, StartUpConfigDto startUpConfigDto);
        void NavigateToErrorUseCase(ErrorContextDto context);
    }
}
