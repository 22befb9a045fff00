/*
 * Runs a sign-in that is delegated to a UI component. The presenter hands the UI registration and
 * session details, receives encrypted credentials back, decrypts them and finishes authentication
 * through the WarpDrive interactor. Initialise must run first so that the interactor and startup
 * config are set. BeginUseCase then creates the RSA key pair that GetEncryptionKey exposes and
 * that Authenticate needs for decryption. Authenticate routes the outcome to completion, to the
 * next methods, to pre-session on an unauthorized result, or to the error use case. The remaining
 * public methods persist remember-me, locale, proxy and registration-list choices through the
 * settings interactor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.UseCases.Authenticate.AuthDelegation
{
    public class AuthDelegationPresenter : AuthenticatePresenterBase<WarpDriveAuthenticationMethod, IAuthDelegationPresenterOutput>,
                                           IAuthDelegationPresenterInput
    {
        private readonly ISessionManager _sessionManager;
        private readonly IAuthenticateManager _authenticateManager;
        private readonly ILocalizationManager _localizationManager;
        private readonly IAuthenticateRouter _authenticateRouter;
        private readonly IWarpDriveAuthenticationInteractor _wdAuthInteractor;
        private readonly ISettingsInteractor _settingsInteractor;

        /// <summary>
        /// Created in BeginUseCase. The public half goes to the UI and the private half decrypts
        /// the AES key in GetDecryptedData, so both GetEncryptionKey and Authenticate depend on
        /// BeginUseCase having run.
        /// </summary>
        private RsaKeyPair _rsaKeyPair;
        /// <summary>
        /// Set by the two-argument Initialise and handed to the UI in BeginUseCase.
        /// </summary>
        private StartUpConfigDto _startupConfigDto;

        public AuthDelegationPresenter(ISessionManager sessionManager, IAuthenticateManager authenticateManager, ILocalizationManager localizationManager,
                                       IAuthenticateRouter authenticateRouter, IWarpDriveAuthenticationInteractor wdAuthInteractor, ISettingsInteractor settingsInteractor)
        {
            _sessionManager = sessionManager;
            _authenticateManager = authenticateManager;
            _localizationManager = localizationManager;
            _authenticateRouter = authenticateRouter;
            _wdAuthInteractor = wdAuthInteractor;
            _settingsInteractor = settingsInteractor;
        }

        #region IAuthDelegationPresenterInput implementation

        public void Initialise(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            // The single-argument overload only forwards the method to the interactor, which
            // GetWarpDriveUrl and AuthenticateWith rely on later.
            Initialise(method);
            _startupConfigDto = startUpConfigDto;
            //In case of multiple authentication methods are validated, use username from auth token if exist, otherwise use username from credential cache.
            if (!string.IsNullOrEmpty(method?.Username))
            {
                _startupConfigDto.Username = method.Username;
            }
        }

        public override void Initialise(WarpDriveAuthenticationMethod method)
        {
            _wdAuthInteractor.Initialise(method);
        }

        public async Task BeginUseCase()
        {
            // Without a UI there is nothing to delegate to, so the use case stops after a warning
            // and creates no key pair.
            if (Ui == null)
            {
                Log.Warning("Ui object is null in AuthDelegationPresenter::BeginUseCase");
                return;
            }

            try
            {
                ConfigureUi();

                // Each run creates a new key pair that replaces any earlier one, so credentials
                // must be encrypted with the key read after this call.
                _rsaKeyPair = CryptoUtil.GenerateRsaKeyPair();

                string wdUrl = _wdAuthInteractor.GetWarpDriveUrl();
                // The auth provider is read with null-conditional access, so a session without
                // context passes null. Only WorkspacesClientException is turned into an error
                // route here; other exceptions reach the caller.
                await Ui.DelegateAuth(_startupConfigDto, _sessionManager.CurrentSession.RegistrationCode.FullRegistrationCode, wdUrl,
                                      _sessionManager.CurrentSession.OrgName, _sessionManager.CurrentSession.SessionId, _sessionManager.CurrentSession?.SessionContext?.AuthProvider);
            }
            catch (WorkspacesClientException wsce)
            {
                _authenticateRouter.NavigateToErrorUseCase(wsce.GetErrorContext());
            }
        }

        public string GetEncryptionKey()
        {
            return _rsaKeyPair.PublicKeyXml;
        }

        public async Task Authenticate(SecuredCredential securedCredential)
        {
            SecureString password = null;
            SecureString authCode = null;
            try
            {
                // The same encrypted AES key and IV unlock both the password and the auth code. A
                // missing part yields null instead of an exception.
                password = GetDecryptedData(securedCredential.EncryptedPassword, securedCredential.EncryptedAesKey, securedCredential.AesIv);
                authCode = GetDecryptedData(securedCredential.EncryptedAuthCode, securedCredential.EncryptedAesKey, securedCredential.AesIv);
                // CompleteUseCaseAsync accepts this certificate in place of a username and
                // password.
                X509Certificate2 smartCard = CertUtil.FindCertByThumbprint(securedCredential.CertificateThumbprint);
                await CompleteUseCaseAsync(securedCredential.UserName, password, authCode.FromSecureString(), smartCard, securedCredential.UserDomain).ConfigureAwait(true);
            }
            catch (WorkspacesClientException wsce) when (wsce.ErrorCode == ErrorCode.AuthUnauthorizedRequest)
            {
                // An unauthorized result hands the decrypted username, password and auth code to
                // the pre-session flow. Only if that hand-off throws does the code fall back to
                // the error route with the original error.
                try
                {
                    WarpdriveSuccessAuthCredentials warpdriveSuccessCredentials = new WarpdriveSuccessAuthCredentials(securedCredential.UserName, password,
                        authCode != null ? authCode.FromSecureString() : null);
                    _authenticateRouter.NavigateToBeginPreSessionUseCase(warpdriveSuccessCredentials);
                    return;
                }
                catch (WorkspacesClientException presessionException)
                {
                    Log.Error(presessionException.Message);
                }
                _authenticateRouter.NavigateToErrorUseCase(wsce.GetErrorContext());
            }
            catch (WorkspacesClientException wsce)
            {
                // A user auth failure is shown as the generic pre-session error instead of its own
                // context.
                if (wsce.ErrorCode == ErrorCode.AuthUserAuthFailure)
                {
                    _authenticateRouter.NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext());
                    return;
                }
                _authenticateRouter.NavigateToErrorUseCase(wsce.GetErrorContext());
            }
            catch (Exception e)
            {
                // Any other exception is logged and mapped to the same generic pre-session error.
                Log.Error("Error occurred while delegating authentication", e);
                _authenticateRouter.NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext());
            }
            finally
            {
                // Runs on every path, including the early returns and error routes, so the session
                // login timer starts whether or not authentication succeeded.
                LoginTimeTracker.Start(Operation.Session, false, _sessionManager.CurrentSession?.SessionLoginType());
            }
        }

        public async Task UpdateRememberMe(bool isRememberMe)
        {
            // Skips the save when the stored value already matches.
            if (_settingsInteractor.GetUserSettings().RememberMe == isRememberMe)
            {
                return;
            }

            await _settingsInteractor.SaveRememberMeSettingAsync(isRememberMe);
        }

        public async Task UpdateLocale(string newLocale)
        {
            UserSettingsPersistenceDto userSettings = _settingsInteractor.GetUserSettings();
            // The comparison is case-sensitive. A null stored locale never matches, so the new
            // locale is applied and saved.
            if (userSettings.Locale?.Equals(newLocale) ?? false)
            {
                return;
            }

            this._localizationManager.Locale = newLocale;
            // Stores the value read back from the localization manager, not the raw argument.
            userSettings.Locale = this._localizationManager.Locale;
            await _settingsInteractor.SaveSettings(userSettings);

            // Emits a count of 1 with the new locale as the Reason dimension, and only when the
            // locale actually changed.
            Metric.Emit(Operation.Application, MetricName.LanguageChange, 1, new KeyValuePair<Dimension, string>(Dimension.Reason, newLocale));
        }

        public async Task UpdateProxy(CommonGateways.HttpClientWorker.ProxySettings proxySettings)
        {
            // A null proxy leaves the stored settings as they are.
            if (proxySettings == null)
            {
                return;
            }

            UserSettingsPersistenceDto userSettings = _settingsInteractor.GetUserSettings();
            userSettings.ProxyType = proxySettings.ProxyType;
            userSettings.ProxyAddress = proxySettings.ProxyAddress;
            userSettings.ProxyPort = proxySettings.ProxyPort;
            await _settingsInteractor.SaveSettings(userSettings);
        }

        public void UpdateSaveRegistrationList(bool isSaveRegistrationList)
        {
            UserSettingsPersistenceDto userSettings = _settingsInteractor.GetUserSettings();
            userSettings.SaveRegistrationList = isSaveRegistrationList;
            // SaveSettings is called without await, so this method returns without waiting for the
            // save to finish.
            _settingsInteractor.SaveSettings(userSettings);
        }

        public void ChangeRegCode()
        {
            _authenticateRouter.NavigateToRegisterUseCase();
        }

        #endregion

        #region private methods

        private async Task CompleteUseCaseAsync(string userName, SecureString password, string authCode, X509Certificate2 cert, string domain)
        {
            // Any failure here goes straight to the generic pre-session error, and the interactor
            // is never called.
            if (AuthcodeOrCredsAreEmpty(userName, password, authCode, cert))
            {
                Log.Error("Credentials are missing");
                _authenticateRouter.NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.PresessionGenericError).GetErrorContext());
                return;
            }

            AuthenticateResultDto result =
                await _wdAuthInteractor.AuthenticateWith(authCode, GetUsernameWithDomain(userName, domain), password, cert).ConfigureAwait(true);

            // When the result has neither success details nor further methods, nothing happens and
            // no route is taken.
            if (result.SuccessDetails != null)
            {
                _authenticateManager.Complete();
            }
            else if (result.NextAuthenticationMethods != null && result.NextAuthenticationMethods.Any())
            {
                _authenticateManager.ProceedTo(result.NextAuthenticationMethods, null);
            }
        }

        private SecureString GetDecryptedData(byte[] cypherText, byte[] aesEncryptionKey, byte[] aesIv)
        {
            if (cypherText == null || aesEncryptionKey == null || aesIv == null)
            {
                return null;
            }

            // The RSA private key decrypts the AES key with OAEP SHA-1, and that AES key with the
            // IV then decrypts the payload in CBC mode.
            SecureString decryptedData = CryptoUtil.DecryptAesCBC(CryptoUtil.DecryptRsaOaepSha1(aesEncryptionKey, _rsaKeyPair.PrivateKeyXml), cypherText, aesIv);
            return decryptedData;
        }

        private bool AuthcodeOrCredsAreEmpty(string userName, SecureString password, string authCode, X509Certificate2 smartCard)
        {
            // An auth code is always required, plus either a username with a password or a
            // certificate. For example, a code present, username u, password null and a
            // certificate give false, so authentication goes ahead.
            return string.IsNullOrWhiteSpace(authCode) || (UsernamePasswordEmpty(userName, password) && SmartCardCertificateEmpty(smartCard));
        }

        private bool UsernamePasswordEmpty(string userName, SecureString password)
        {
            return string.IsNullOrWhiteSpace(userName) || password == null;
        }

        private bool SmartCardCertificateEmpty(X509Certificate2 smartCard)
        {
            return smartCard == null;
        }

        private string GetUsernameWithDomain(string username, string domain)
        {
            // Domain CORP and user alice give CORP\alice. A user name that already contains a
            // backslash, or an empty domain, leaves the name unchanged.
            if(!string.IsNullOrWhiteSpace(domain) && !string.IsNullOrWhiteSpace(username) && !username.Contains(@"\"))
            {
                username = domain + @"\" + username;
            }

            return username;
        }

        private void ConfigureUi()
        {
            // Ui may be null, in which case no title is set.
            Ui?.SetTitle(LocalizedStrings.STATUS_TITLE_REGISTERING);
        }

        #endregion
    }
}
