/*
 * Builds a MetricPoint through fluent setters: each With method stores its argument and returns
 * the same builder. Build passes whatever was set; unset fields stay at their defaults, and Build
 * then throws without WithMetrics, because the metric name becomes a dictionary key.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public sealed class MetricPointBuilder
    {
        private string op;
        private long recordTime;
        private (string, string) metrics;
        private Dictionary<string, string> dimensions;

        public MetricPointBuilder WithOperation(string op)
        {
            this.op = op;
            return this;
        }

        public MetricPointBuilder WithRecordTime(long recordTime)
        {
            this.recordTime = recordTime;
            return this;
        }

        public MetricPointBuilder WithMetrics((string, string) metrics)
        {
            this.metrics = metrics;
            return this;
        }

        public MetricPointBuilder WithDimensions(Dictionary<string, string> dimensions)
        {
            // Kept by reference, so points built from one reused dictionary share their
            // dimensions.
            this.dimensions = dimensions;
            return this;
        }

        public MetricPoint Build()
        {
            // Each call creates a new point from the current field values.
            return new MetricPoint(
                op,
                recordTime,
                metrics,
                dimensions
            );
        }
    }
}
