using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.Services.Metrics
{
    /// <summary>
    /// Initialize takes the HTTP worker used for posting and precedes PostMetric.
    /// </summary>
    public interface IMetricsHttpWorker
    {
        void Initialize(IHttpClientWorker httpClientWorker);
        /// <summary>
        /// Returns a MetricResponse directly rather than a task.
        /// </summary>
        MetricResponse PostMetric(MetricRequest metricRequest, Region region);
    }
}
