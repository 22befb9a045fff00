/*
 * Routes to registration, to errors or to streaming. Each streaming protocol has one route that
 * takes a prepared resource and one that takes a resource summary.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase
{
    public interface IHighlanderHomerunRouter
    {
        void NavigateToRegisterUseCase();

        /// <summary>
        /// The use-case route takes a prepared resource, while the plain route below takes a
        /// summary.
        /// </summary>
        void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource preparedHighlanderResource);

        void NavigateToHighlanderStreaming(HighlanderResourceSummary highlanderResourceSummary);

        void NavigateToDcvStreamingUseCase(PreparedDcvResource preparedDcvResource);

        void NavigateToDcvStreaming(DcvResourceSummary dcvResourceSummary);

        void NavigateToErrorUseCase(ErrorContextDto context);
    }
}
