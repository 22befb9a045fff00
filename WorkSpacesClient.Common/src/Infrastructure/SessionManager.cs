/*
 * Holds the current session and authentication provider. When a new session begins, it carries
 * over the cached smart-card certificate from the previous session. It also turns the session's
 * fallback authentication data into a WarpDriveAuthenticationMethod, or null.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.Infrastructure
{
    public class SessionManager : ISessionManagerWithUpdate
    {
        public string CurrentAuthProvider { get;  private set; }
        public Session CurrentSession { get; private set; }

        public void SetAuthProvider(string authProvider)
        {
            CurrentAuthProvider = authProvider;
        }

        public void BeginNewSession(Session session, string authProvider)
        {
            if (session != null)
            {
                // Copies the certificate before CurrentSession is replaced, because afterwards the
                // previous session is gone. If there was no previous session, the value becomes
                // null.
                session.CachedSmartCardCertificate = CurrentSession?.CachedSmartCardCertificate;
            }

            // A null session is accepted and clears the current session.
            CurrentSession = session;
            // The change is logged only when a provider was already set and differs from the new
            // one. A first assignment is not logged.
            if (CurrentAuthProvider != null && CurrentAuthProvider != authProvider)
            {
                Log.Info($"SessionManager AuthProvider changed from {CurrentAuthProvider} to {authProvider}");
            }

            CurrentAuthProvider = authProvider;
        }

        public WarpDriveAuthenticationMethod GetFallbackAuthenticationMethod()
        {
            // Returns a method only when a fallback exists and has a non-empty Url. Otherwise it
            // returns null.
            if (CurrentSession?.SuccessfulAuthentication?.FallbackAuthMethod != null)
            {
                if (!string.IsNullOrEmpty(CurrentSession?.SuccessfulAuthentication?.FallbackAuthMethod?.Url))
                {
                    WsBrokerWarpDriveAuthMethod authMethod = CurrentSession?.SuccessfulAuthentication?.FallbackAuthMethod;
                    return new WarpDriveAuthenticationMethod
                    {
                        Url = authMethod.Url,
                        Username = authMethod.Username,
                        AuthProvider = authMethod.AuthProvider,
                        CaptureCreds = authMethod.CaptureCreds(),
                    };
                }
            }

            return null;
        }
    }
}
