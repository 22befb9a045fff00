/*
 * Carries the direct-connect page's outcomes onward. The registration and error pages go through
 * the navigation service. Streaming skips navigation and goes straight to the session factory,
 * which builds the session from either a prepared resource or a summary. A DCV summary does not
 * reach the factory: it turns into an error context instead.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.HighlanderHomerunUseCase
{
    /// <summary>
    /// The ways out of the direct-connect page: a WSP (Highlander) stream or a prepared DCV one goes
    /// to the session factory. A DCV summary without a prepared resource (gateway and token) is not
    /// built, as on macOS, and ends on the error page.
    /// </summary>
    public class HighlanderHomerunRouter : IHighlanderHomerunRouter
    {
        private readonly INavigationService _navigationService;
        /// <summary>
        /// The same session factory that the other routers and the bootstrap share as a single
        /// instance, so every streaming route builds its session in one place.
        /// </summary>
        private readonly ISessionFactory _sessionFactory;

        public HighlanderHomerunRouter(INavigationService navigationService, ISessionFactory sessionFactory)
        {
            _navigationService = navigationService;
            _sessionFactory = sessionFactory;
        }

        public void NavigateToRegisterUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The context goes to the new error presenter's SetErrorContext inside the setup
            // callback, so that presenter has it from the start.
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }

        /// <summary>
        /// Both Highlander routes call ConstructHighlanderSession; the argument's type, prepared
        /// resource or summary, picks the overload.
        /// </summary>
        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource preparedHighlanderResource) => _sessionFactory.ConstructHighlanderSession(preparedHighlanderResource);

        public void NavigateToHighlanderStreaming(HighlanderResourceSummary highlanderResourceSummary) => _sessionFactory.ConstructHighlanderSession(highlanderResourceSummary);

        /// <summary>
        /// A prepared DCV resource goes to the factory unchanged; only the summary route below is
        /// turned away.
        /// </summary>
        public void NavigateToDcvStreamingUseCase(PreparedDcvResource preparedDcvResource) => _sessionFactory.ConstructDcvSession(preparedDcvResource);

        public void NavigateToDcvStreaming(DcvResourceSummary dcvResourceSummary)
        {
            // The WorkspacesClientException is never thrown. It is built only to get
            // GetErrorContext for ErrorCode.DCVConnectGenericError, which then takes the same
            // route to the error page as any other failure.
            NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.DCVConnectGenericError, "A direct DCV connection needs a prepared resource").GetErrorContext());
        }
    }
}
