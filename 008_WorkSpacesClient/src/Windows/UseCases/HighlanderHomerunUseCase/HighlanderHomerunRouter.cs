using WorkSpacesClient.Common.Entity;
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
    /// The ways out of the direct-connect page. The Windows client holds no Highlander or DCV
    /// protocol adapter, so a prepared stream ends on the error page.
    /// </summary>
    public class HighlanderHomerunRouter : IHighlanderHomerunRouter
    {
        private readonly INavigationService _navigationService;

        public HighlanderHomerunRouter(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToRegisterUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }

        public void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource preparedHighlanderResource) => NoStreaming(ErrorCode.WspUnsupported, "Highlander");

        public void NavigateToHighlanderStreaming(HighlanderResourceSummary highlanderResourceSummary) => NoStreaming(ErrorCode.WspUnsupported, "Highlander");

        public void NavigateToDcvStreamingUseCase(PreparedDcvResource preparedDcvResource) => NoStreaming(ErrorCode.DCVConnectGenericError, "DCV");

        public void NavigateToDcvStreaming(DcvResourceSummary dcvResourceSummary) => NoStreaming(ErrorCode.DCVConnectGenericError, "DCV");

        private void NoStreaming(ErrorCode errorCode, string protocol)
        {
            NavigateToErrorUseCase(new WorkspacesClientException(errorCode, $"{protocol} streaming is not part of this Windows build").GetErrorContext());
        }
    }
}
