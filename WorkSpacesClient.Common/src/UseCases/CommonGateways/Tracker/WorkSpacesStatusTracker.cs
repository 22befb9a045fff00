/*
 * Records the workspace state seen before an operation and later emits a metric comparing it with
 * a freshly fetched state. SetIntialState must run first, or the Reason dimension shows the enum's
 * default value as the origin.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.Tracker
{
    public class WorkSpacesStatusTracker : IWorkSpacesStatusTracker
    {
        private WorkspaceState OriginState;

        private IResourceManager _resourceManager;

        public WorkSpacesStatusTracker(IResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        public void SetIntialState(WorkspaceState state)
        {
            OriginState = state;
        }

        public async Task EmitStateMetrics()
        {
            await _resourceManager.UpdateResourceAsync().ConfigureAwait(false);
            var currentState = _resourceManager.CurrentResource.WorkspaceState;

            // The value is 0 only for WORKSPACE_STATE_HEALTHY and 1 for any other state; Reason
            // reads, for example, "X->WORKSPACE_STATE_HEALTHY" when origin X recovered.
            Metric.Emit(Operation.WorkSpacesStatus, MetricName.WorkSpacesStatusError, currentState !=  WorkspaceState.WORKSPACE_STATE_HEALTHY ? 1 : 0,
                new KeyValuePair<Dimension, string>(Dimension.Reason, $"{OriginState}->{currentState}"));
        }
    }
}
