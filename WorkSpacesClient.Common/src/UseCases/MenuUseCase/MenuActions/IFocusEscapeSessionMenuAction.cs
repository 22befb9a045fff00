namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Menu action that brings the escape session window above the application.
    /// </summary>
    public interface IFocusEscapeSessionMenuAction
    {
        /// <summary>
        /// Focus the escape session window on top of the workspaces app
        /// </summary>
        void FocusEscapeSession();
    }
}
