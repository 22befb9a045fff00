/*
 * Records a single metric value with optional Dimension pairs under an app name and Region, and
 * offers Flush as a separate call.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public interface IMetricsManager
    {
        void Record(Operation operation, MetricName metric, float value, params KeyValuePair<Dimension, string>[] dimensions);
        string MetricAppName { get; set; }
        Region Region { get; set; }
        void Flush();
    }
}
