/*
 * Sends a PCoIP session provision on to its next page. Reconnect, sign-in, registration and error
 * go through the shared authenticate router. A prepared resource goes to the session factory,
 * which builds the PCoIP session, and session-ended goes through the session-ended router. The
 * router holds only the three collaborators given to its constructor.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.macOS.InSession;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.macOS.UseCases.PcoipSessionProvisionUseCase
{
    /// <summary>
    /// From a provisioned PCoIP session to its streaming windows, or to the session-ended or a sign-in page.
    /// </summary>
    public class PcoipSessionProvisionRouter : ISessionProvisionRouter
    {
        private readonly IAuthenticateRouter _authenticateRouter;
        private readonly MacSessionFactory _macSessionFactory;
        private readonly SessionEndedRouter _sessionEndedRouter;

        public PcoipSessionProvisionRouter(IAuthenticateRouter authenticateRouter, MacSessionFactory macSessionFactory, SessionEndedRouter sessionEndedRouter)
        {
            _authenticateRouter = authenticateRouter;
            _macSessionFactory = macSessionFactory;
            _sessionEndedRouter = sessionEndedRouter;
        }

        public void NavigateToReconnectUseCase() => _authenticateRouter.NavigateToReauthenticate();

        public void NavigateToBeginPreSessionUseCase() => _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToRegisterUseCase() => _authenticateRouter.NavigateToRegisterUseCase();

        public void NavigateToErrorUseCase(ErrorContextDto context) => _authenticateRouter.NavigateToErrorUseCase(context);

        public void NavigateToStreamingUseCase(PreparedResource resource)
        {
            // A null resource leaves the current page as it is: nothing is logged and no session
            // is built.
            if (resource == null)
            {
                return;
            }
            Log.Debug("navigating to streaming");
            _macSessionFactory.ConstructPcoipSession(resource);
        }

        /// <summary>
        /// Each call here reports the disconnect as user-initiated and passes no reason details, so
        /// the session-ended page gets the default null details.
        /// </summary>
        public void NavigateToSessionEndedUseCase() => _sessionEndedRouter.NavigateToSessionEndedUseCase(DisconnectReason.UserInitiated);
    }
}
