/*
 * Sends a direct launch on to its next page. The registration and error pages go through the
 * shared authenticate router, while each streaming route asks the session factory to build a
 * session. Highlander and DCV each have two entries, one taking a prepared resource and one taking
 * a resource summary. Both entries of a protocol call that protocol's construct method on the
 * factory.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.macOS.InSession;

namespace WorkSpacesClient.macOS.UseCases.HighlanderHomerunUseCase
{
    /// <summary>
    /// From a direct launch to its streaming session.
    /// </summary>
    public class HighlanderHomerunRouter : IHighlanderHomerunRouter
    {
        private readonly IAuthenticateRouter _authenticateRouter;
        private readonly MacSessionFactory _macSessionFactory;

        public HighlanderHomerunRouter(IAuthenticateRouter authenticateRouter, MacSessionFactory macSessionFactory)
        {
            _authenticateRouter = authenticateRouter;
            _macSessionFactory = macSessionFactory;
        }

        public void NavigateToRegisterUseCase() => _authenticateRouter.NavigateToRegisterUseCase();

        /// <summary>
        /// Both Highlander routes call ConstructHighlanderSession, and the argument's type picks
        /// which overload the factory runs.
        /// </summary>
        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource preparedHighlanderResource) =>
            _macSessionFactory.ConstructHighlanderSession(preparedHighlanderResource);

        public void NavigateToHighlanderStreaming(HighlanderResourceSummary highlanderResourceSummary) =>
            _macSessionFactory.ConstructHighlanderSession(highlanderResourceSummary);

        public void NavigateToDcvStreamingUseCase(PreparedDcvResource preparedDcvResource) => _macSessionFactory.ConstructDcvSession(preparedDcvResource);

        public void NavigateToDcvStreaming(DcvResourceSummary dcvResourceSummary) => _macSessionFactory.ConstructDcvSession(dcvResourceSummary);

        public void NavigateToErrorUseCase(ErrorContextDto context) => _authenticateRouter.NavigateToErrorUseCase(context);
    }
}
