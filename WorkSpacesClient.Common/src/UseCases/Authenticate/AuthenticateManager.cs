/*
 * Picks which authentication screen to show and drives the surrounding navigation through the
 * injected router. ProceedTo filters the offered methods, takes the one with the lowest Priority
 * value and dispatches on its concrete type to the matching router call. Reconnect methods are
 * eligible only when the current session already holds an auth token. The session manager supplies
 * that token check and receives the chosen SSO method, so a current session must exist before an
 * SSO method is routed. Complete starts a fresh heartbeat task before moving on to the completion
 * use case.
 */
namespace WorkSpacesClient.Common.UseCases.Authenticate {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
    using WorkSpacesClient.Common.UseCases.ErrorUseCase;
    using WorkSpacesClient.Common.UseCases.StartupUseCase;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using WorkSpacesClient.Common.Entity;
    using WorkSpacesClient.Common.Infrastructure.Heartbeat;

    public class AuthenticateManager : IAuthenticateManager {
        private readonly IAuthenticateRouter _router;
        private readonly ISessionManager _sessionManager;
        private readonly IHeartbeatTaskFactory _heartbeatTaskFactory;

        public AuthenticateManager(IAuthenticateRouter router, ISessionManager sessionManager, IHeartbeatTaskFactory heartbeatTaskFactory) {
            this._router = router;
            this._sessionManager = sessionManager;
            this._heartbeatTaskFactory = heartbeatTaskFactory;
        }

        public void BeginReauthenticate() {
            this._router.NavigateToReauthenticate();
        }

        public void ProceedTo(IEnumerable<BaseAuthenticationMethod> methods, StartUpConfigDto startUpConfigDto) {
            // True only when every link from the current session to its auth token is non-null; a
            // missing session or authentication yields false rather than throwing.
            bool shouldConsiderReconnect = this._sessionManager.CurrentSession?.SuccessfulAuthentication?.AuthToken != null;
            // Sorted ascending, so Priority 1 beats Priority 2. Example: with Reconnect(1) and
            // SSO(2) offered and no token, Reconnect is filtered out and SSO is chosen; with a
            // token, Reconnect wins. First throws InvalidOperationException if nothing is left
            // after filtering.
            var method = methods.Where(x => shouldConsiderReconnect || !(x is ReconnectAuthenticationMethod)).OrderBy(x => x.Priority).First();

            var deviceMethod = (method as DeviceAuthenticationMethod);
            if(deviceMethod != null) {
                this._router.NavigateToDeviceAuth(deviceMethod, startUpConfigDto);
                return;
            }

            var ssoMethod = (method as SSOAuthenticationMethod);
            if(ssoMethod != null) {
                // Cached on the session so that BeginPreSessionPresenter can reuse this method on
                // an SSO resume instead of running a new pre-session.
                this._sessionManager.CurrentSession.CachedSsoAuthMethod = ssoMethod;
                this._router.NavigateToSSO(ssoMethod, startUpConfigDto);
                return;
            }

            var warpDriveMethod = (method as WarpDriveAuthenticationMethod);
            if(warpDriveMethod != null) {
                this._router.NavigateToWarpDrive(warpDriveMethod, startUpConfigDto);
                return;
            }

            var reconnectMethod = (method as ReconnectAuthenticationMethod);
            if(reconnectMethod != null) {
                this._router.NavigateToReconnect(reconnectMethod);
                return;
            }

            var reauthenticateMethod = (method as ReauthenticateAuthenticationMethod);
            if(reauthenticateMethod != null) {
                this._router.NavigateToReauthenticate();
                return;
            }

            // Reached for any method type not matched above; the runtime type is logged before the
            // throw.
            Log.Error($"Unkown Authentication method: {method?.GetType()}");
            throw new NotImplementedException();
        }

        public void Complete() {
            // A null task from the factory is skipped; the heartbeat is started before navigation,
            // not after.
            this._heartbeatTaskFactory.GetNewHeartbeatTask()?.Start();
            this._router.NavigateToAuthenticationCompleteUseCase();
        }

        public void NavigateToErrorPage(ErrorContextDto dto) {
            this._router.NavigateToErrorUseCase(dto);
        }
    }
}
