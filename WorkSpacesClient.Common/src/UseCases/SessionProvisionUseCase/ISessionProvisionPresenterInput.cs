/*
 * Extends the workspace status presenter input with a call to cancel the provisioning operation.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.SessionProvisionUseCase
{
    public interface ISessionProvisionPresenterInput : IBaseWorkspaceStatusPresenterInput, IPresenterInputBase
    {
        void CancelOperation();
    }
}
