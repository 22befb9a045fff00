/*
 * Extends the workspace status presenter input with one call to cancel the preparation step.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase
{
    public interface IPrepareWorkspacePresenterInput : IBaseWorkspaceStatusPresenterInput, IPresenterInputBase
    {
        void CancelOperation();
    }
}
