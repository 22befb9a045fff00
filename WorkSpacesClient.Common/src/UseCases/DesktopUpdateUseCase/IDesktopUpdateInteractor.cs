using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    /// <summary>
    /// Drives update checks and reacts to app state changes.
    /// </summary>
    public interface IDesktopUpdateInteractor
    {
        /// <summary>
        /// Update on Startup gateway logic
        /// </summary>
        void CheckForUpdates();

        /// <summary>
        /// Event handler for state changes.
        /// </summary>
        void StateChanged(object sender, StateManagerArgs args);
    }
}
