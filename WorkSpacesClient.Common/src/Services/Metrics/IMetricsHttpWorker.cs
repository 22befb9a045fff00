using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.Services.Metrics
{
    /// <summary>
    /// Initialize takes the HTTP worker used for posting and precedes PostMetricAsync.
    /// </summary>
    public interface IMetricsHttpWorker
    {
        void Initialize(IHttpClientWorker httpClientWorker);
        /// <summary>
        /// Despite the Async name, this returns a MetricResponse directly rather than a task.
        /// </summary>
        MetricResponse PostMetricAsync(MetricRequest metricRequest, Region region);
    }
}
