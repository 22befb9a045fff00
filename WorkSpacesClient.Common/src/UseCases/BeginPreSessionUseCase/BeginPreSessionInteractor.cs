/*
 * Runs the pre-session step that precedes sign-in: it resolves the stored registration, asks the
 * service for authentication info and opens a new session from the answer. StartPreSession
 * rebuilds registration data from the saved code, publishes it, calls GetAuthInfo, updates
 * persisted registration and app state, loads co-branding and messaging assets, and then begins a
 * session holding the session id, org name, auth provider and PKCE verifier. WarpDrive
 * credentials, when passed in, are checked against the cached region and cached on the new
 * session. If the first method by Priority is SSO, it is cached for a later SSO resume. Failures
 * surface as WorkspacesClientException with a specific ErrorCode.
 */
namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase {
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
    using System.Linq;
    using WorkSpacesClient.Common.UseCases.SettingUseCase;
    using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
    using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
    using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
    using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
    using WorkSpacesClient.Common.UseCases.MessagingUseCase;

    public class BeginPreSessionInteractor : IBeginPreSessionInteractor {
        private readonly ISessionManagerWithUpdate _sessionManager;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IStateManager _stateManager;
        private readonly ICobrandingInteractor _cobrandingInteractor;
        private readonly IMessagingInteractor _messagingInteractor;
        private readonly IRegistrationEvent _registrationEvent;
        private readonly IRegistrationsInteractor _registrationsInteractor;
        private readonly IRegistrationBuilderInteractor _registrationBuilder;
        private readonly IGetAuthInfoInteractor _getAuthInfoInteractor;

        public BeginPreSessionInteractor(ISessionManagerWithUpdate sessionManager, ISettingsInteractor settingsInteractor, IStateManager stateManager, ICobrandingInteractor cobrandingInteractor, IRegistrationEvent registrationEvent, IRegistrationsInteractor registrationsInteractor, IGetAuthInfoInteractor getAuthInfoInteractor, IRegistrationBuilderInteractor registrationBuilder, IMessagingInteractor messagingInteractor) {
            ThrowIf.Argument.IsNull(sessionManager, nameof(sessionManager));
            ThrowIf.Argument.IsNull(settingsInteractor, nameof(settingsInteractor));
            ThrowIf.Argument.IsNull(stateManager, nameof(stateManager));
            ThrowIf.Argument.IsNull(cobrandingInteractor, nameof(cobrandingInteractor));
            ThrowIf.Argument.IsNull(registrationEvent, nameof(registrationEvent));
            ThrowIf.Argument.IsNull(registrationsInteractor, nameof(registrationsInteractor));
            ThrowIf.Argument.IsNull(getAuthInfoInteractor, nameof(getAuthInfoInteractor));
            ThrowIf.Argument.IsNull(registrationBuilder, nameof(registrationBuilder));
            ThrowIf.Argument.IsNull(messagingInteractor, nameof(messagingInteractor));

            this._sessionManager = sessionManager;
            this._settingsInteractor = settingsInteractor;
            this._getAuthInfoInteractor = getAuthInfoInteractor;
            this._stateManager = stateManager;
            this._cobrandingInteractor = cobrandingInteractor;
            this._messagingInteractor = messagingInteractor;
            this._registrationBuilder = registrationBuilder;
            this._registrationEvent = registrationEvent;
            this._registrationsInteractor = registrationsInteractor;
        }

        /// <summary>
        /// The steps run in sequence, each awaited before the next; a throw partway leaves earlier
        /// effects, such as the published registration event and state updates, in place.
        /// </summary>
        public async Task<GetAuthInfoResultDto> StartPreSession(WarpdriveSuccessAuthCredentials wsc = null) {
            var currentRegistration = this._settingsInteractor.GetCurrentRegistration();
            var cachedRegion = this._settingsInteractor.GetCurrentRegion();
            // Checked before any network call, so a missing registration fails fast with
            // NoRegistrationFound, which BeginPreSessionPresenter turns into navigation to
            // registration.
            if(currentRegistration == null) {
                throw new WorkspacesClientException(ErrorCode.NoRegistrationFound);
            }

            var registrationCodeData = await this._registrationBuilder.BuildRegistrationData(currentRegistration.RegistrationCode).ConfigureAwait(true);
            var region = registrationCodeData.Region;

            // Reusing WarpDrive credentials is refused when the registration now resolves to a
            // region whose Name differs from the cached region's.
            if(wsc != null && region.Name != cachedRegion.Name) {
                throw new WorkspacesClientException(ErrorCode.AuthReuseRegionChanged);
            }

            await this._registrationEvent.PublishNewRegistrationAvailableAsync(new NewRegistrationAvailableEventArgs(registrationCodeData)).ConfigureAwait(true);
            var getAuthInfoResult = await _getAuthInfoInteractor.GetAuthInfo(registrationCodeData).ConfigureAwait(true);

            // A null or empty method list marks the app as not registered before throwing
            // NoAuthMethodsFound.
            if(getAuthInfoResult.NextAuthenticationMethods == null || !getAuthInfoResult.NextAuthenticationMethods.Any()) {
                this._stateManager.UpdateState(WorkspaceAppState.Registered, false);
                throw new WorkspacesClientException(ErrorCode.NoAuthMethodsFound);
            }

            this._registrationsInteractor.UpdateRegistrationPersistence(getAuthInfoResult.RegistrationCode, getAuthInfoResult.OrgName);
            // Registered true with Authenticated false: the registration is valid, but this new
            // pre-session has not signed in yet.
            this._stateManager.UpdateState(WorkspaceAppState.Registered, true);
            this._stateManager.UpdateState(WorkspaceAppState.Authenticated, false);

            await this._cobrandingInteractor.PopulateAssets().ConfigureAwait(true);

            await this._settingsInteractor.UpdateCurrentRegistrationWithOrgName(getAuthInfoResult.OrgName).ConfigureAwait(true);
            // The lines below write through CurrentSession and read its RegistrationCode, so they
            // rely on this call having made the new session current.
            this._sessionManager.BeginNewSession(new Session(getAuthInfoResult.RegistrationCode, getAuthInfoResult.SessionId, getAuthInfoResult.OrgName), getAuthInfoResult.GetAuthProvider());
            this._sessionManager.CurrentSession.PkceCodeVerifier = getAuthInfoResult.PkceCodeVerifier;
            var registration = new RegistrationInfo(this._sessionManager.CurrentSession.RegistrationCode.Region, this._sessionManager.CurrentSession.OrgName);
            await this._messagingInteractor?.PopulateAssets(registration);

            // Credentials carried over from a WarpDrive sign-in are cached on the new session
            // along with the current remember-me setting.
            if(wsc != null) {
                this._sessionManager.CurrentSession.AddUserDetailsCache(wsc.username, wsc.password, wsc.authCode);
                this._sessionManager.CurrentSession.RememberMeCurrentSession(this._settingsInteractor.IsRememberMeEnabled());
            }
            // Only the top-Priority method is inspected; if it is not SSO the cast yields null and
            // nothing is cached. Example: SSO(1), Device(2) caches SSO; Device(1), SSO(2) caches
            // nothing. First cannot fail here because the empty case already threw.
            var cachedSsoAuthMethod = getAuthInfoResult.NextAuthenticationMethods.OrderBy(x => x.Priority).First() as SSOAuthenticationMethod;

            if (cachedSsoAuthMethod != null) {
                this._sessionManager.CurrentSession.CachedSsoAuthMethod = cachedSsoAuthMethod;
            }

            return getAuthInfoResult;
        }
    }
}
