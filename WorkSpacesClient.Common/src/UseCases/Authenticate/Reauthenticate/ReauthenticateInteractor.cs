/*
 * Decides whether a stored session can skip sign-in or must redo it, and re-authenticates with the
 * session's saved token. ShouldBypassAuthentication and ShouldStartNewSession only read
 * ISessionManager.CurrentSession. Authenticate loads co-branding assets and checks the token. It
 * then passes a ReauthenticateAuthenticationDetails carrying that token, with the current session,
 * to the shared AuthenticateInteractor.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate
{
    /// <summary>
    /// This Interactor handles the creation of ReauthenticateAuthenticationDetails used to re-authenticate the user.
    /// Callers must be aware that calling it will either throw a WorkspacesClientException
    /// or return an AuthenticateResultDto containing method or success details.
    /// </summary>
    public class ReauthenticateInteractor
    {
        /// <summary>
        /// Passed unchanged as the timeout argument of AuthenticateInteractor.Authenticate.
        /// </summary>
        private const uint AUTHENTICATION_TIMEOUT = 5000;

        private readonly ISessionManager _sessionManager;
        private readonly AuthenticateInteractor _authenticateInteractor;
        private readonly ICobrandingInteractor _cobrandingInteractor;
        private ReauthenticateAuthenticationMethod _method;

        public ReauthenticateInteractor(ISessionManager sessionManager, AuthenticateInteractor authenticateInteractor, ICobrandingInteractor coBrandingInteractor)
        {
            _sessionManager = sessionManager;
            _authenticateInteractor = authenticateInteractor;
            _cobrandingInteractor = coBrandingInteractor;
        }

        public void Initialise(ReauthenticateAuthenticationMethod method)
        {
            _method = method;
        }

        /// <summary>
        /// Returns true only when the current session has a connection and an unexpired successful
        /// authentication. For example, a session holding a DcvResource whose token has expired
        /// returns false.
        /// </summary>
        public bool ShouldBypassAuthentication()
        {
            var authToken = _sessionManager.CurrentSession?.SuccessfulAuthentication;
            var hasNonSsoWorkSpacesConnection = _sessionManager?.CurrentSession?.WspResource != null || _sessionManager?.CurrentSession?.DcvResource != null;
            // The SSO case counts even without a WspResource or DcvResource, as long as the
            // session uses broker protocol v2 and its successful authentication carries an
            // AuthBlob.
            var hasSsoWorkSpacesConnection = ( _sessionManager.CurrentSession != null && _sessionManager.CurrentSession.UsesBrokerProtocolV2 
                                               && _sessionManager.CurrentSession?.SuccessfulAuthentication?.AuthBlob != null);
            var result = (hasNonSsoWorkSpacesConnection || hasSsoWorkSpacesConnection)
                && authToken != null && authToken.IsTokenExpired() == false;
            return result;
        }

        /// <summary>
        /// True when there is no session, no successful authentication, or an authentication with
        /// no Password; the null-conditional chain turns each missing link into null.
        /// </summary>
        public bool ShouldStartNewSession()
        {
            return _sessionManager.CurrentSession?.SuccessfulAuthentication?.Password == null;
        }

        public async Task<AuthenticateResultDto> Authenticate()
        {
            Session session = _sessionManager.CurrentSession;
            // A missing session and a session without a successful authentication both throw
            // AuthNoSessionToContinue before any asynchronous work.
            if (session?.SuccessfulAuthentication == null)
            {
                throw new WorkspacesClientException(ErrorCode.AuthNoSessionToContinue);
            }

            // Co-branding assets are populated before the expiry check, so they are loaded even
            // when the call then throws AuthTokenExpired.
            await _cobrandingInteractor.PopulateAssets();
            if (session.SuccessfulAuthentication.IsTokenExpired())
            {
                throw new WorkspacesClientException(ErrorCode.AuthTokenExpired);
            }

            // Only the stored AuthToken goes into the details; the result, whether success details
            // or further methods, comes straight from AuthenticateInteractor.
            var authenticationDetails = new ReauthenticateAuthenticationDetails()
            {
                Token = session.SuccessfulAuthentication.AuthToken,
            };

            return await _authenticateInteractor.Authenticate(authenticationDetails, _sessionManager.CurrentSession, AUTHENTICATION_TIMEOUT);
        }
    }
}
