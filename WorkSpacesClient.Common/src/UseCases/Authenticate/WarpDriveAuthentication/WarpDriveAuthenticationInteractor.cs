/*
 * Builds the sign-in URL with the current locale added, reads and saves remember-me settings, and
 * runs authentication for the current session. AuthenticateWith puts the method and the user's
 * details on the session and hands the auth code to AuthenticateInteractor. If that call throws,
 * it undoes those session changes and rethrows. Initialise must run first, because both
 * GetWarpDriveUrl and AuthenticateWith use the stored method.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication
{
    public class WarpDriveAuthenticationInteractor : IWarpDriveAuthenticationInteractor
    {
        private readonly AuthenticateInteractor _authenticateInteractor;
        private readonly ISessionManagerWithUpdate _sessionManager;
        /// <summary>
        /// Set only by Initialise. Until then it is null, and GetWarpDriveUrl fails with
        /// InvalidWarpDriveUrl.
        /// </summary>
        private WarpDriveAuthenticationMethod _method;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly ILocalizationManager _localizationManager;
        private readonly string QUERY_NAME_LOCALE = "locale";

        public WarpDriveAuthenticationInteractor(
            AuthenticateInteractor authenticateInteractor,
            ISessionManagerWithUpdate sessionManager,
            ISettingsInteractor settingsInteractor,
            ILocalizationManager localizationManager)
        {
            _authenticateInteractor = authenticateInteractor;
            _sessionManager = sessionManager;
            _settingsInteractor = settingsInteractor;
            _localizationManager = localizationManager;
        }

        public void Initialise(WarpDriveAuthenticationMethod method)
        {
            _method = method;
        }

        public string GetWarpDriveUrl()
        {
            try
            {
                var uriBuilder = new UriBuilder(_method.Url);
                var query = HttpUtility.ParseQueryString(uriBuilder.Query ?? string.Empty);
                // Adds the locale parameter, or overwrites it if present, and keeps the other
                // parameters. For example, locale "en-US" with query "a=1" gives
                // "a=1&locale=en_US".
                query[QUERY_NAME_LOCALE] = _localizationManager.Locale.Replace("-", "_");
                uriBuilder.Query = query.ToString();

                if (string.IsNullOrWhiteSpace(uriBuilder.ToString()))
                {
                    throw new FormatException("Received empty/null login url");
                }

                return uriBuilder.ToString();
            }
            catch (Exception ex)
            {
                // Any failure in the block is logged and rethrown as a WorkspacesClientException
                // with ErrorCode.InvalidWarpDriveUrl, built from the original exception. This
                // includes a null method, a malformed URL or the empty-URL check.
                Log.Error("Getting WarpDrive URL failed: " + ex.Message, ex);
                throw new WorkspacesClientException(ex, ErrorCode.InvalidWarpDriveUrl);
            }
        }

        public async Task<bool> GetRememberMeAdminSettingAsync()
        {
            // Reads the admin setting for the registration that is currently selected.
            return await _settingsInteractor.GetRememberMeAdminSettingAsync(_settingsInteractor.GetCurrentRegistration(), false);
        }

        public async Task<bool> SetRememberMeAsync(bool rememberMe)
        {
            return await _settingsInteractor.SaveRememberMeSettingAsync(rememberMe);
        }

        public bool GetRememberMeUserSetting()
        {
            return _settingsInteractor.GetRememberMeUserSetting();
        }

        /// <summary>
        /// This returns true when either the user setting or the admin setting is
        /// off. The admin setting is only fetched when the user setting is on.
        /// </summary>
        public async Task<bool> IsRememberMeDisabledOverall()
        {
            var isRememberMeDisabled = !GetRememberMeUserSetting();

            if (!isRememberMeDisabled)
            {
                // For example, if the user setting is on and the admin setting is off, the result
                // is true.
                isRememberMeDisabled = !await GetRememberMeAdminSettingAsync();
            }

            return isRememberMeDisabled;
        }

        public async Task<AuthenticateResultDto> AuthenticateWith(string authCode, string username, SecureString password, X509Certificate2 smartcardCertificate = null)
        {
            // The details carry only the auth code as Token. The username, password and
            // certificate reach the authentication call through the session cache below.
            var details = new WarpDriveAuthenticationDetails()
            {
                Token = authCode,
            };

            // The session is captured once, so the catch block undoes its changes on the same
            // object that was changed here.
            var session = _sessionManager.CurrentSession;
            session.AddAuthMethod(_method);
            // The certificate may be null, because it defaults to null for sign-ins without a
            // smart card.
            session.AddUserDetailsCache(username, password, authCode, smartcardCertificate);

            // The remember-me choice from settings is recorded on the session before
            // authentication runs.
            _sessionManager.CurrentSession.RememberMeCurrentSession(_settingsInteractor.IsRememberMeEnabled());

            try
            {
                // The third argument is the default API timeout, 5000 ms.
                return await _authenticateInteractor.Authenticate(details, _sessionManager.CurrentSession, Constants.Constants.ApiDefaultTimeoutInMilliSeconds);
            }
            catch (Exception ex)
            {
                Log.Debug($"Exception in auth call: {ex}");
                // Rolls back both session changes. It removes the method and overwrites the cached
                // user details with nulls, so a failed attempt leaves no credentials on the
                // session. The bare throw then keeps the original stack trace.
                session.RemoveAuthMethod(_method);
                session.AddUserDetailsCache(null, null, null, null);
                throw;
            }
        }
    }
}
