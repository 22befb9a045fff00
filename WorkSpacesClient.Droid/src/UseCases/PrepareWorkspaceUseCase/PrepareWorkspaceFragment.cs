/*
 * Workspace preparation status screen built on BaseStatusFragment; its action button cancels the
 * presenter's running operation rather than navigating to reconnect.
 */
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using System;

namespace WorkSpacesClient.Droid.UseCases.PrepareWorkspaceUseCase
{
    public class PrepareWorkspaceFragment : BaseStatusUseCase.BaseStatusFragment<IPrepareWorkspacePresenterInput>, IPrepareWorkspacePresenterOutput
    {
        protected override void CancelHandler(object sender, EventArgs args)
        {
            Presenter.CancelOperation();
        }
    }
}
