/*
 * Extends the status page with a success state: a success sets a flag, a localized title and an
 * empty message.
 */
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.DisplayWorkspaceStatusUseCase
{
    /// <summary>
    /// Status page shown while a self-service action (reboot, rebuild, ...) runs on the workspace.
    /// </summary>
    public class DisplayWorkspaceStatusViewModel : BaseWorkspaceStatusViewModel<IDisplayWorkspaceStatusPresenterInput>, IDisplayWorkspaceStatusPresenterOutput
    {
        /// <summary>
        /// The setter is private and raises no change, so ShowSuccess raises it. Nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool IsSuccess { get; private set; }

        public void ShowChangeComputeTypeSuccess() => ShowSuccess(LocalizedStrings.UPDATE_SUCCEEDED);

        public void ShowRebuildSuccess() => ShowSuccess(LocalizedStrings.REBUILD_SUCCEEDED);

        /// <summary>
        /// The empty message clears any text from the progress that came before.
        /// </summary>
        private void ShowSuccess(string title)
        {
            IsSuccess = true;
            OnPropertyChanged(nameof(IsSuccess));
            SetTitle(title);
            SetMessage("");
        }
    }
}
