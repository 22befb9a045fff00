using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.macOS.InSession;

namespace WorkSpacesClient.macOS.UseCases.PcoipSessionProvisionUseCase
{
    /// <summary>
    /// From a provisioned PCoIP session to its streaming windows, or back to a sign-in page.
    /// </summary>
    public class PcoipSessionProvisionRouter : ISessionProvisionRouter
    {
        private readonly IAuthenticateRouter _authenticateRouter;
        private readonly MacSessionFactory _macSessionFactory;

        public PcoipSessionProvisionRouter(IAuthenticateRouter authenticateRouter, MacSessionFactory macSessionFactory)
        {
            _authenticateRouter = authenticateRouter;
            _macSessionFactory = macSessionFactory;
        }

        public void NavigateToReconnectUseCase() => _authenticateRouter.NavigateToReauthenticate();

        public void NavigateToBeginPreSessionUseCase() => _authenticateRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToRegisterUseCase() => _authenticateRouter.NavigateToRegisterUseCase();

        public void NavigateToErrorUseCase(ErrorContextDto context) => _authenticateRouter.NavigateToErrorUseCase(context);

        public void NavigateToStreamingUseCase(PreparedResource resource)
        {
            if (resource == null)
            {
                return;
            }
            Log.Debug("navigating to streaming");
            _macSessionFactory.ConstructPcoipSession(resource);
        }

        /// <summary>The macOS client has no session-ended page: the user signs in again.</summary>
        public void NavigateToSessionEndedUseCase() => _authenticateRouter.NavigateToBeginPreSessionUseCase();
    }
}
