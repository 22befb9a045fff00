namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Same toggle as full screen, but limited to the monitors the user has chosen.
    /// </summary>
    public interface IToggleFullScreenOnSelectedMonitorsMenuAction
    {
        /// <summary>
        /// Toggle between Window and Fullscreen Mode on selected monitors
        /// </summary>
        void ToggleFullScreenOnSelectedMonitorsMode();
    }
}
