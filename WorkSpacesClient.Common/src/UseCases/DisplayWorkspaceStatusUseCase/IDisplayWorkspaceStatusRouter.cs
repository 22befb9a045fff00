/*
 * Routes the status screen to pre-session, reconnect, registration or workspace preparation, or to
 * the error use case with an ErrorContextDto.
 */
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase
{
    public interface IDisplayWorkspaceStatusRouter
    {
        void NavigateToBeginPreSessionUseCase();
        void NavigateToReconnectUseCase();
        void NavigateToRegistrationUseCase();
        void NavigateToPrepareWorkspaceUseCase();
        void NavigateToErrorUseCase(ErrorContextDto context);
    }
}
