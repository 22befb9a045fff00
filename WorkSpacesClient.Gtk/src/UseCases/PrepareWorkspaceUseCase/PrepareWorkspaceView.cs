/*
 * Workspace-preparation status view built on the shared status view. It adds a cancel button whose
 * handler asks the presenter to cancel the running operation.
 */
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Gtk.UseCases.BaseStatusUseCase;

namespace WorkSpacesClient.Gtk.UseCases.PrepareWorkspaceUseCase
{
    public class PrepareWorkspaceView : BaseWorkspaceStatusView<IPrepareWorkspacePresenterInput>, IPrepareWorkspacePresenterOutput
    {

        public PrepareWorkspaceView()
        {
            SetCancelButton();
            OnCancel = delegate
            {
                Presenter.CancelOperation();
            };
        }
    }
}
