/*
 * Puts the shared status screen into its success state for the workspace-status flow. Each
 * presenter callback sets its own localized title and then calls one routine that applies the
 * success look.
 */
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Droid.UseCases.BaseStatusUseCase;

namespace WorkSpacesClient.Droid.UseCases.DisplayWorkspaceStatusUseCase
{
    public class DisplayWorkspaceStatusFragment : BaseStatusFragment<IDisplayWorkspaceStatusPresenterInput>,
        IDisplayWorkspaceStatusPresenterOutput
    {
        public void ShowRebuildSuccess()
        {
            SetTitle(LocalizedStrings.REBUILD_SUCCEEDED);
            SetSuccessUi();
        }

        public void ShowChangeComputeTypeSuccess()
        {
            SetTitle(LocalizedStrings.UPDATE_SUCCEEDED);
            SetSuccessUi();
        }

        /// <summary>
        /// Clears the message, colours the title with a fixed RGB value, and stops any icon
        /// animation that is still running before the check icon replaces the image.
        /// </summary>
        private void SetSuccessUi()
        {
            SetMessage("");
            Title.SetTextColor(Android.Graphics.Color.Rgb(30, 137, 0));
            StatusIcon.ClearAnimation();
            StatusIcon.SetImageResource(Resource.Drawable.ic_check_filled_24dp);
        }
    }
}
