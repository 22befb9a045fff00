namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Menu action that minimizes the application window.
    /// </summary>
    public interface IMinimizedClientMenuAction
    {
        /// <summary>
        /// Minimize the workspaces app
        /// </summary>
        void MinimizedClient();
    }
}
