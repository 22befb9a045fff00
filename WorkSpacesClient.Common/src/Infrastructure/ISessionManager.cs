using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases;
using WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Read-only view of the authenticated session; callers that need to change it use
    /// ISessionManagerWithUpdate.
    /// </summary>
    public interface ISessionManager
    {
        /// <summary>
        /// The auth provider (fallback or IDC SSO, etc) how current session got authentication
        /// May be null if no authenticaion has been done
        /// </summary>
        string CurrentAuthProvider { get; }

        /// <summary>
        /// The current session by current authentication method.
        /// May be null if no authenticaion has been done
        /// </summary>
        Session CurrentSession { get; }

        /// <summary>
        /// When the intent says to use fallback login the authentication again
        /// </summary>
        /// <returns></returns>
        WarpDriveAuthenticationMethod GetFallbackAuthenticationMethod();
    }

    /// <summary>
    /// Write side of the session manager, kept apart so most consumers can only read session state.
    /// </summary>
    public interface ISessionManagerWithUpdate : ISessionManager
    {
        void SetAuthProvider(string authProvider);
        /// <summary>
        /// Replaces the current session and records the auth provider it came from in one call.
        /// </summary>
        void BeginNewSession(Session session, string authProvider);
    }
}
