/*
 * Declares the routes out of session provisioning: reconnect, pre-session, registration, error,
 * session ended, or streaming. Streaming takes a general PreparedResource rather than a
 * protocol-specific one.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.UseCases.SessionProvisionUseCase
{
    public interface ISessionProvisionRouter
    {
        void NavigateToReconnectUseCase();
        void NavigateToBeginPreSessionUseCase();
        void NavigateToRegisterUseCase();
        void NavigateToErrorUseCase(ErrorContextDto context);
        void NavigateToStreamingUseCase(PreparedResource resource);
        void NavigateToSessionEndedUseCase();
    }
}
