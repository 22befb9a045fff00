namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Menu action that flips between windowed and full screen.
    /// </summary>
    public interface IToggleFullScreenMenuAction
    {
        /// <summary>
        /// Toggle between Window and Fullscreen Mode
        /// </summary>
        void ToggleFullScreenMode();
    }
}
