using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// Defines the inSession tracker interface for PCoIP.
    /// </summary>
    public interface IInSessionMetricTracker
    {
        /// <summary>
        /// Start InSessionMetricsTracker polling and publishing.
        /// </summary>
        public void Start();

        /// <summary>
        /// Stop InSessionMetricsTracker polling and publishing.
        /// </summary>
        public void Stop();

        /// <summary>
        /// Sets ISeesionMetricAdapter for polling metrics.
        /// </summary>
        /// <param name="protocol"> Adapter used to query PCoIP for metrics.</param>
        public void SetAdapter(ISessionMetricsAdapter protocol);

        /// <summary>
        /// Sets performance counter for polling and publishing performance metrics.
        /// </summary>
        /// <param name="prefCounter"></param>
        public void SetPerformanceCounter(IPerformanceCounter prefCounter);
    }
}
