using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Reconnect
{
    /// <summary>
    /// This interactor deals with the Reconnect use case - basically calling our backend service via plugin for AutoRelogin
    /// </summary>
    public class ReconnectInteractor
    {
        private readonly AuthenticateInteractor _authenticateInteractor;
        private readonly ISessionManager _sessionManager;
        private ISettingsInteractor _settingsInteractor;

        public ReconnectInteractor(
            AuthenticateInteractor authenticateInteractor,
            ISessionManager sessionManager,
            ISettingsInteractor settingsInteractor)
        {
            _authenticateInteractor = authenticateInteractor;
            _sessionManager = sessionManager;
            _settingsInteractor = settingsInteractor;
        }

        /// <summary>
        /// Returns auto logon setting state
        /// </summary>
        public virtual bool IsRememberMeEnabled()
        {
            return _settingsInteractor.IsRememberMeEnabled();
        }

        /// <summary>
        /// Main method that performs the authentication for Autologon. 
        /// Throws exception if error is encountered - exceptions need to be handled by upper layers and report client's state change to server.
        /// </summary>
        /// <exception cref="WorkspacesClientException"></exception>
        public async Task<AuthenticateResultDto> AuthenticateForReconnect()
        {
            var session = _sessionManager.CurrentSession;

            // Check we have previous success authentication details to establish soft reconnect with existing credentials
            if (session?.SuccessfulAuthentication == null)
            {
                throw new WorkspacesClientException(ErrorCode.AuthNoSessionToContinue);
            }

            // Check for Token expiry in successful auth details.
            // WD Plugin will not proceed with Reconnect with expired token.
            if (session.SuccessfulAuthentication.IsTokenExpired())
            {
                throw new WorkspacesClientException(ErrorCode.AuthTokenExpired);
            }

            var authDetails = new ReconnectAuthenticationDetails()
            {
                Token = session.SuccessfulAuthentication.AuthToken,
                Password = session.SuccessfulAuthentication.Password.FromSecureString(),
                Username = session.SuccessfulAuthentication.Username
            };

           // Timeout is 5 * 1000 = 5 seconds, shorter than the 10 seconds given to the SSO code
           // exchange.
           return  await _authenticateInteractor.Authenticate(authDetails, _sessionManager.CurrentSession, 5 * 1000);
        }
    }
}
