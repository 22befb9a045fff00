/*
 * Adds resource polling to the base status interactor. Polling is started asynchronously for a
 * given self-service action and stopped synchronously.
 */
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.Constants;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase
{
    public interface IDisplayWorkspaceStatusInteractor : IBaseWorkspaceStatusInteractor
    {
        Task StartResourePolling(Constants.Constants.SelfService.Action sourceAction);
        void StopPolling();
    }
}
