/*
 * Runs the workspace information use case. It awaits the interactor's DTO and passes it to the
 * attached view. A WorkspacesClientException is shown as an error without a retry option, and this
 * includes the ones the interactor rethrows for codes other than no-resource-found. Both paths go
 * through the null-conditional Ui, so when no view is attached the result or error is dropped
 * silently.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession;
using System;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    public class WorkspaceInfoPresenter : PresenterBase<IWorkspaceInfoPresenterOutput>, IWorkspaceInfoPresenterInput
    {
        private readonly WorkspaceInfoInteractor _workspaceInfoInteractor;
        private IWindowManager _windowManager;

        public WorkspaceInfoPresenter(WorkspaceInfoInteractor workspaceInfoInteractor)
        {
            _workspaceInfoInteractor = workspaceInfoInteractor;
        }

        public async Task BeginUseCase()
        {
            await ShowWorkspaceInfo();
        }

        private async Task ShowWorkspaceInfo()
        {
            try
            {
                var result = await _workspaceInfoInteractor.GetWorkspaceInfoAsync();
                Ui?.SetWorkspaceInfo(result);
            }
            catch (WorkspacesClientException ex)
            {
                // Only WorkspacesClientException is caught here. Other exception types propagate
                // to whoever awaits BeginUseCase.
                Ui?.ShowErrorWithoutRetry(ex.LocalizedMessage);
            }
        }
    }
}
