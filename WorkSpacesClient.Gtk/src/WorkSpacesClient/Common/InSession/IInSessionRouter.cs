/*
 * Lets in-session code report a closed session, an error or a workspace status action without
 * depending on the UI layer that handles navigation.
 */
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.InSession
{
    public interface IInSessionRouter
    {
        void SessionClosed(Protocol.DisconnectReason reason, string reasonDetails);
        void NavigateToErrorUseCase(ErrorContextDto context);
        void NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action action);
    }
}
