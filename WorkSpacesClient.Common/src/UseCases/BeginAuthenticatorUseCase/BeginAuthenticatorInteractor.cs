/*
 * Registers and opens a session from values the caller already holds in an AuthProcessConfig,
 * without any authentication-options round trip. The config's registration code is expanded into
 * registration data, which is persisted with the org name before the app state is marked
 * Registered. Co-branding assets and the stored org name are then refreshed, and a session is
 * begun from the same registration data with the config's session id and auth provider. Each step
 * is awaited in turn with ConfigureAwait(true), so later steps resume on the captured context.
 */
namespace WorkSpacesClient.Common.UseCases.BeginAuthenticatorUseCase {
    using WorkSpacesClient.Common.Entity;
    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.Infrastructure.Events;
    using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
    using WorkSpacesClient.Common.Helpers;
    using WorkSpacesClient.Common.Domain;
    using System.Dynamic;
    using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using System.Threading.Tasks;
    using System;
    using WorkSpacesClient.Common.UseCases.SettingUseCase;
    using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
    using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
    using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
    using WorkSpacesClient.Common.UseCases.StartupUseCase;
    using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;

    /// <summary>
    /// Starts a session from values already supplied in an AuthProcessConfig instead of fetching
    /// authentication options.
    /// </summary>
    public class BeginAuthenticatorInteractor : IBeginAuthenticatorInteractor {
        private readonly ISessionManagerWithUpdate _sessionManager;
        private readonly IStateManager _stateManager;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly ICobrandingInteractor _cobrandingInteractor;
        private readonly IRegistrationsInteractor _registrationsInteractor;
        private readonly IRegistrationBuilderInteractor _registrationBuilder;

        /// <summary>
        /// Every dependency is checked before any field is assigned, so a null argument throws and
        /// no half-built instance is returned.
        /// </summary>
        public BeginAuthenticatorInteractor(ISessionManagerWithUpdate sessionManager, IStateManager stateManager, ISettingsInteractor settingsInteractor, ICobrandingInteractor cobrandingInteractor, IRegistrationsInteractor registrationsInteractor, IRegistrationBuilderInteractor registrationBuilderInteractor) {
            ThrowIf.Argument.IsNull(sessionManager, nameof(sessionManager));
            ThrowIf.Argument.IsNull(stateManager, nameof(stateManager));
            ThrowIf.Argument.IsNull(settingsInteractor, nameof(settingsInteractor));
            ThrowIf.Argument.IsNull(cobrandingInteractor, nameof(cobrandingInteractor));
            ThrowIf.Argument.IsNull( registrationsInteractor, nameof(registrationsInteractor));
            ThrowIf.Argument.IsNull(registrationBuilderInteractor, nameof(registrationBuilderInteractor));
            this._sessionManager = sessionManager;
            this._stateManager = stateManager;
            this._settingsInteractor = settingsInteractor;
            this._cobrandingInteractor = cobrandingInteractor;
            this._registrationsInteractor = registrationsInteractor;
            this._registrationBuilder = registrationBuilderInteractor;
        }

        /// <summary>
        /// Unlike StartPreSession, no authentication options are requested; session id, org name
        /// and auth provider all come from the config.
        /// </summary>
        public async Task StartPreSessionWithoutAuthInfo(AuthProcessConfig authProcessConfig) {
            // A null config throws here, before any awaited call or state change has happened.
            ThrowIf.Argument.IsNull(authProcessConfig, nameof(authProcessConfig));
            // This one registration data instance feeds both the persisted registration and the
            // Session built at the end, so both describe the same registration.
            var registrationData = await this._registrationBuilder.BuildRegistrationData(authProcessConfig.RegCode).ConfigureAwait(true);

            // Registered is set before assets and settings are updated, matching the order in
            // BeginPreSessionInteractor.
            this._registrationsInteractor.UpdateRegistrationPersistence(registrationData, authProcessConfig.OrgName);
            this._stateManager.UpdateState(WorkspaceAppState.Registered, true);

            // If asset population throws, persistence and the Registered state have already been
            // updated but no session has been begun.
            await this._cobrandingInteractor.PopulateAssets().ConfigureAwait(true);


            // The config's org name is written here and also passed to persistence and to the
            // Session, so all three carry the same value.
            await this._settingsInteractor.UpdateCurrentRegistrationWithOrgName(authProcessConfig.OrgName).ConfigureAwait(true);
            // The session is begun last, after persistence and settings, so it reflects the stored
            // org name.
            this._sessionManager.BeginNewSession(new Session(registrationData, authProcessConfig.SessionId, authProcessConfig.OrgName), authProcessConfig.AuthProvider);
        }
    }
}
