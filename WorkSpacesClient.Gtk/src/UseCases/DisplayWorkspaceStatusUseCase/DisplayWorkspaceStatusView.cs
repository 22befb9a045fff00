/*
 * GTK status view that shows the success screens after a compute-type change or a rebuild, using
 * the icon, title and message setters of BaseWorkspaceStatusView.
 */
using Gtk;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Gtk.UseCases.BaseStatusUseCase;

namespace WorkSpacesClient.Gtk.UseCases.DisplayWorkspaceStatusUseCase
{
    internal class DisplayWorkspaceStatusView : BaseWorkspaceStatusView<IDisplayWorkspaceStatusPresenterInput>, IDisplayWorkspaceStatusPresenterOutput
    {
        public void ShowChangeComputeTypeSuccess()
        {
            SetStatusIcon(SUCCESS_ICON);
            SetTitle(LocalizedStrings.UPDATE_SUCCEEDED);
            // An empty message leaves only the icon and the localized success title.
            SetMessage("");
        }

        public void ShowRebuildSuccess()
        {
            SetStatusIcon(SUCCESS_ICON);
            SetTitle(LocalizedStrings.REBUILD_SUCCEEDED);
            SetMessage("");
        }
    }
}
