/*
 * Callbacks for reporting a closed session with its reason and details, or for moving to the
 * workspace-status or error use case.
 */
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.InSession
{
    public interface IInSessionRouter
    {
        public void SessionClosed(DisconnectReason reason, string reasonDetails);
        public void NavigateToDisplayWorkspaceStatusUseCase(Constants.Constants.SelfService.Action action);
        public void NavigateToErrorUseCase(ErrorContextDto context);
    }
}
