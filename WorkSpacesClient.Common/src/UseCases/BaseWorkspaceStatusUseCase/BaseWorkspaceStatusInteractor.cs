/*
 * Supplies shared status details for workspace status screens: the signed-in user name taken from
 * the current session and a display label for the current registration. Both methods return null
 * rather than throwing when the session, the authentication or the registration is missing.
 */
namespace WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase {
    using WorkSpacesClient.Common.Entity;
    using WorkSpacesClient.Common.Helpers;
    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
    using WorkSpacesClient.Common.UseCases.SettingUseCase;
    public class BaseWorkspaceStatusInteractor : IBaseWorkspaceStatusInteractor {
        protected readonly ISessionManager _sessionManager;
        protected readonly ISettingsInteractor _settingsInteractor;

        public BaseWorkspaceStatusInteractor(ISessionManager sessionManager, ISettingsInteractor settingsInteractor) {
            this._sessionManager = sessionManager;
            this._settingsInteractor = settingsInteractor;
        }

        public string GetCurrentUsername() {
            return this._sessionManager.CurrentSession?.SuccessfulAuthentication?.Username;
        }

        public string GetCurrentRegistrationInfo() {
            var registration = this._settingsInteractor.GetCurrentRegistration();
            // A non-empty custom description is preferred over the raw registration code; an empty
            // string counts as absent, so the code is shown instead.
            if(!string.IsNullOrEmpty(registration?.CustomDescription)) {
                return registration?.CustomDescription;
            }
            else return registration?.RegistrationCode;
        }

    }
}
