using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.Tracker
{
    public class ConnectAttemptTracker
    {
        /// <summary>
        /// Compared with reason strings, so the enum names must match what callers pass as reason.
        /// </summary>
        private static readonly HashSet<string> PersistentErrorCodesToTrack = new HashSet<string>
        {
            ErrorCode.AllocateResourcePoolInsufficientCapacityFailure.ToString(),
            ErrorCode.AllocateResourcePoolSessionCleanupInprogressFailure.ToString(),
            ErrorCode.AllocateResourceInvalidState.ToString(),
            ErrorCode.AllocateResourceNotFound.ToString()
        };

        /// <summary>
        /// Emit failed ConnectAttempt metric.
        /// This is counted towards ConnectionSuccess aka CEA.
        /// </summary>
        /// <param name="connectionStep">Step during connection that this failure occurred</param>
        /// <param name="reason">Server failure reason/code</param>
        public void Failed(ConnectionStep connectionStep, string reason, string resourceType)
        {
            var metricName = MetricName.Fault;
            // Only pool resources can turn a failure into Error; every other failure is reported
            // as Fault.
            if (ShouldConsiderAsError(resourceType, reason))
            {
                metricName = MetricName.Error;
            }

            Metric.Emit(Operation.ConnectAttempt, metricName, 1, new KeyValuePair<Dimension, string>(Dimension.Reason, reason),
                new KeyValuePair<Dimension, string>(Dimension.ConnectionStep, connectionStep.ToString()));
        }

        /// <summary>
        /// Emit successful ConnectAttempt metric.
        /// This is counted towards ConnectionSuccess aka CEA.
        /// </summary>
        /// <param name="connectionStep">Step during connection that this success occurred</param>
        public void Succeed(ConnectionStep connectionStep)
        {
            // A Fault metric with value 0 marks success, so successes and failures share one
            // metric and failures raise its average.
            Metric.Emit(Operation.ConnectAttempt, MetricName.Fault, 0,
                new KeyValuePair<Dimension, string>(Dimension.ConnectionStep, connectionStep.ToString()));
        }

        private bool ShouldConsiderAsError(string resourceType, string reason)
        {
            // Compared with the enum name; a null resourceType never matches.
            if (resourceType == DcvResourceType.WORKSPACE_POOL.ToString())
            {
                return PersistentErrorCodesToTrack.Contains(reason);
            }

            return false;
        }
    }
}
