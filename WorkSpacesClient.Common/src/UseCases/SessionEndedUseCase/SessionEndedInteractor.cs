/*
 * Answers two questions for the session-ended flow, using the session manager and settings
 * interactor held by the base class: whether the authentication token has expired, and whether
 * remember-me is effectively off.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.SessionEndedUseCase
{
    public class SessionEndedInteractor : BaseWorkspaceStatusUseCase.BaseWorkspaceStatusInteractor, ISessionEndedInteractor
    {
        public SessionEndedInteractor(ISettingsInteractor settingsInteractor, ISessionManager sessionManager) : base(sessionManager, settingsInteractor)
        {
            // These checks run after the base constructor has already received the arguments, so
            // null is rejected only once construction reaches this body.
            ThrowIf.Argument.IsNull(settingsInteractor, nameof(settingsInteractor));
            ThrowIf.Argument.IsNull(sessionManager, nameof(sessionManager));
        }

        public bool GetIsAuthTokenExpired()
        {
            // A missing session or authentication counts as expired, so the default is true.
            return _sessionManager.CurrentSession?.SuccessfulAuthentication?.IsTokenExpired() ?? true;
        }

        public async Task<bool> GetIsRememberMeDisabled()
        {
            // Remember-me counts as enabled only if the session chose it, the local setting allows
            // it and then the admin setting for the current registration also allows it. The
            // asynchronous admin lookup is skipped when either of the first two checks is false.
            var isRememberMeEnabled = (_sessionManager.CurrentSession?.RememberMe ?? false)
                && _settingsInteractor.IsRememberMeEnabled();

            if (isRememberMeEnabled)
            {
                isRememberMeEnabled = await _settingsInteractor.GetRememberMeAdminSettingAsync(
                    _settingsInteractor.GetCurrentRegistration(), true).ConfigureAwait(false);
            }

            return !isRememberMeEnabled;
        }
    }
}
