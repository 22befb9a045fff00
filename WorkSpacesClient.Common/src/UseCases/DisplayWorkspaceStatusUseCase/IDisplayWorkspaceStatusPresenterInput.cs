/*
 * Presenter input for the status screen that combines the base status input with a request to move
 * to workspace preparation.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase
{
    public interface IDisplayWorkspaceStatusPresenterInput : IPresenterInputBase, IBaseWorkspaceStatusPresenterInput
    {
        void NavigateToPrepareWorkspaceUseCase();
    }
}
