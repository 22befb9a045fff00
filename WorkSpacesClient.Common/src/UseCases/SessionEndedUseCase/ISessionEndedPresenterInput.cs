/*
 * Extends the workspace status presenter input with a call to refresh the session ended UI.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.SessionEndedUseCase
{
    public interface ISessionEndedPresenterInput : IBaseWorkspaceStatusPresenterInput, IPresenterInputBase
    {
        void UpdateUI();
    }
}
