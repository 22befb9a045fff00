namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Delegates to the injected session disconnect. The action context is ignored.
    /// </summary>
    public class DisconnectWorkspaceMenuAction : IActionHandler
    {
        private IDisconnectWorkspaceMenuAction _actionHandler;

        public DisconnectWorkspaceMenuAction(IDisconnectWorkspaceMenuAction actionHandler)
        {
            _actionHandler = actionHandler;
        }

        public void HandleAction(ActionContext ac)
        {
            _actionHandler.DisconnectWorkspace();
        }
    }
}
