/*
 * Starts authentication for a launch driven by a startup configuration, skipping normal method
 * discovery. BeginPreSession treats StartUpConfigDto as an AuthProcessConfig, starts a pre-session
 * without auth info, then routes to authentication with a single WarpDrive method built from the
 * config's WdAuthUrl. StartUpConfigDto must be set before BeginUseCase runs. Client exceptions are
 * logged and turned into an error page that offers neither back-to-login nor reconnect.
 */
namespace WorkSpacesClient.Common.UseCases.BeginAuthenticatorUseCase {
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
    using System.Collections.Generic;
    using WorkSpacesClient.Common.Entity;
    using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
    using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;

    public class BeginAuthenticatorPresenter : PresenterBase<IBeginAuthenticatorPresenterOutput>, IBeginAuthenticatorPresenterInput {
        private readonly IBeginPreSessionRouter _beginPreSessionRouter;
        private readonly IBeginAuthenticatorInteractor _beginAuthenticatorInteractor;

        /// <summary>
        /// Must be assigned by the caller before BeginUseCase; a null value is rejected at the
        /// start of BeginPreSession.
        /// </summary>
        public StartUpConfigDto StartUpConfigDto { get; set; }

        public BeginAuthenticatorPresenter(IBeginAuthenticatorInteractor beginAuthenticatorInteractor, IBeginPreSessionRouter beginPreSessionRouter) {
            ThrowIf.Argument.IsNull(beginAuthenticatorInteractor, nameof(beginAuthenticatorInteractor));
            ThrowIf.Argument.IsNull(beginPreSessionRouter, nameof(beginPreSessionRouter));
            this._beginAuthenticatorInteractor = beginAuthenticatorInteractor;
            this._beginPreSessionRouter = beginPreSessionRouter;
        }

        public async Task BeginUseCase() {
            await this.BeginPreSession().ConfigureAwait(true);
        }

        public async Task BeginPreSession() {
            try {
                ThrowIf.Argument.IsNull(this.StartUpConfigDto, nameof(this.StartUpConfigDto));
                var authProcessConfigDto = this.StartUpConfigDto as AuthProcessConfig;
                await this._beginAuthenticatorInteractor.StartPreSessionWithoutAuthInfo(authProcessConfigDto);
                var warpDriveAuthenticationMethod = new WarpDriveAuthenticationMethod() { Url = authProcessConfigDto.WdAuthUrl };
                // Only this WarpDrive method is offered, and the same StartUpConfigDto instance is
                // passed along with it.
                this._beginPreSessionRouter.NavigateToAuthenticationUseCase(new List<BaseAuthenticationMethod>() { warpDriveAuthenticationMethod }, this.StartUpConfigDto);
            } catch(WorkspacesClientException e) {
                Log.Error("Error occurred while begining Authentication process", e);
                ErrorContextDto context = e.GetErrorContext();
                // Both recovery options are switched off regardless of what the exception's error
                // context had set.
                context.ShouldShowBackToLogin = false;
                context.ShouldShowReconnect = false;
                this._beginPreSessionRouter.NavigateToErrorUseCase(context);
            }
        }
    }
}
