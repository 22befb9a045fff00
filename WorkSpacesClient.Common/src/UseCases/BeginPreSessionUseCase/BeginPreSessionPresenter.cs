/*
 * Presents the pre-session step and routes its outcome. BeginPreSession shows the registering
 * title, then either reuses the SSO method cached on the current session when the startup config
 * is an SSO resume, or runs the interactor's StartPreSession with any stored WarpDrive
 * credentials. The resulting methods go to the authentication use case after add-ins are notified.
 * Errors lead to registration when none exists, or otherwise to an error page that offers
 * reconnect only for network failures. WarpDrive credentials set through SetWarpDriveAuthInfo
 * serve a single attempt and are cleared afterwards, whether it succeeded or not.
 */
namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase {
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using WorkSpacesClient.Common.Services.Localization;
    using WorkSpacesClient.Common.Domain;
    using System.Threading.Tasks;
    using WorkSpacesClient.Common.Helpers;
    using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
    using WorkSpacesClient.Common.Services.Metrics;
    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.UseCases.StartupUseCase;
    using WorkSpacesClient.Common.UseCases.ErrorUseCase;
    using System;
    using WorkSpacesClient.Common.Entity;
    using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
    using System.CodeDom;
    using WorkSpacesClient.Common.UseCases.AddInsUseCase;

    public class BeginPreSessionPresenter : PresenterBase<IBeginPreSessionPresenterOutput>, IBeginPreSessionPresenterInput {
        private readonly IBeginPreSessionInteractor _preSessionInteractor;
        private readonly IBeginPreSessionRouter _beginPreSessionRouter;
        private readonly ISessionManager _sessionManager;
        private readonly IAddInsManagerNotifier _addInsLoadNotifier;
        /// <summary>
        /// Held only between SetWarpDriveAuthInfo and the next BeginPreSession, which clears it in
        /// its finally block.
        /// </summary>
        private WarpdriveSuccessAuthCredentials warpDriveSuccessAuthInfo;

        public StartUpConfigDto StartUpConfigDto { get; set; }

        public BeginPreSessionPresenter(IBeginPreSessionInteractor preSessionInteractor, IBeginPreSessionRouter beginPreSessionRouter, ISessionManager sessionManager, IAddInsManagerNotifier addInsLoadNotifier) {
            ThrowIf.Argument.IsNull(preSessionInteractor, nameof(preSessionInteractor));
            ThrowIf.Argument.IsNull(beginPreSessionRouter, nameof(beginPreSessionRouter));
            ThrowIf.Argument.IsNull(sessionManager, nameof(sessionManager));
            ThrowIf.Argument.IsNull(addInsLoadNotifier, nameof(addInsLoadNotifier));

            this._preSessionInteractor = preSessionInteractor;
            this._beginPreSessionRouter = beginPreSessionRouter;
            this._sessionManager = sessionManager;
            this._addInsLoadNotifier = addInsLoadNotifier;

            this.EnableDisposing = true;
        }

        public async Task BeginUseCase() {
            using(new PerformanceMarker(nameof(BeginUseCase))) {
                await this.BeginPreSession().ConfigureAwait(true);
            }
        }

        private void ConfigureUI() {
            this.Ui?.SetTitle(LocalizedStrings.STATUS_TITLE_REGISTERING);
        }

        public async Task BeginPreSession() {
            this.ConfigureUI();

            try {
                // All three conditions must hold; on an SSO resume without a cached SSO method,
                // the full pre-session still runs.
                var shouldReuseSsoAuth = this.StartUpConfigDto != null && this.StartUpConfigDto.IsSsoResume() && this._sessionManager.CurrentSession?.CachedSsoAuthMethod != null;
                var authenticationMethods = shouldReuseSsoAuth
                    ? new SSOAuthenticationMethod[] { this._sessionManager.CurrentSession?.CachedSsoAuthMethod }: (await _preSessionInteractor.StartPreSession(this.warpDriveSuccessAuthInfo).ConfigureAwait(true)).NextAuthenticationMethods;

                // Reached only after methods were obtained; any exception above skips the add-in
                // notification and the navigation.
                _addInsLoadNotifier.NotifyAddInsLoad(this);

                this._beginPreSessionRouter.NavigateToAuthenticationUseCase(authenticationMethods, this.StartUpConfigDto);
            }
            catch(WorkspacesClientException e) {
                if(e.ErrorCode == ErrorCode.NoRegistrationFound) {
                    this._beginPreSessionRouter.NavigateToRegisterUseCase();
                }
                else {
                    // The error is tagged with the GetAuthInfo step, and back-to-login is turned
                    // off for every error on this path.
                    var context = e.GetErrorContext(step: ConnectionStep.GetAuthInfo);
                    context.ShouldShowBackToLogin = false;

                    // Network failures get a reconnect option; for other errors
                    // ShouldShowReconnect stays as GetErrorContext set it.
                    if(e is WorkspacesClientNetworkException) {
                        context.ShouldShowReconnect = true;
                    }

                    this._beginPreSessionRouter.NavigateToErrorUseCase(context);
                }
            } finally {
                // Because of this, a later Retry calls StartPreSession with null credentials
                // unless SetWarpDriveAuthInfo is called again first.
                this.warpDriveSuccessAuthInfo = null;
            }
        }

        public void SetWarpDriveAuthInfo(WarpdriveSuccessAuthCredentials wsc) {
            this.warpDriveSuccessAuthInfo = wsc;
        }

        /// <summary>
        /// Re-runs the whole flow, including the SSO reuse check and the title update.
        /// </summary>
        public async void Retry() {
            await this.BeginPreSession();
        }
    }
}
