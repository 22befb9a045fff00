using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.Tracker
{
    /// <summary>
    /// Static state, so one tracker is shared by the whole process and is not guarded by a lock.
    /// </summary>
    public class CghConnectionTimeTracker
    {
        public static IMetricOperation CurrentTracker { get; private set; }

        public static void Start()
        {
            // Only keep track of the first connection time
            if (CurrentTracker == null)
            {
                CurrentTracker = Metric.Create(Operation.CghConnection, null);
            }
        }

        /// <summary>
        /// Stop the connection time tracker and emit metric for connection time
        /// </summary>
        public static void Stop()
        {
            if (CurrentTracker == null)
            {
                return;
            }

            CurrentTracker.Emit();
            // Clearing the tracker lets the next Start begin a new measurement; a second Stop does
            // nothing.
            CurrentTracker = null;
        }
    }
}
