/*
 * Takes an initial WorkspaceState through a separate call and emits state metrics asynchronously.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.Tracker
{
    public interface IWorkSpacesStatusTracker
    {
        void SetIntialState(WorkspaceState state);
        Task EmitStateMetrics();
    }
}
