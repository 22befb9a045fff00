namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Menu action that leaves the desktop session without quitting the application.
    /// </summary>
    public interface IDisconnectWorkspaceMenuAction
    {
        /// <summary>
        /// Disconnect from workspace session
        /// </summary>
        void DisconnectWorkspace();
    }
}
