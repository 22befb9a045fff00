/*
 * Holds a single metric data point: operation name, record time, one metric name/value pair and
 * string dimensions. Json.NET serializes it through the JsonProperty attributes on its private
 * properties. A publisher uses ShouldApplyThrottle to decide whether the point is deduplicated and
 * CreateUniqueMetric to build its dedupe key. AddDimension changes the dimension dictionary in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public sealed class MetricPoint
    {
        /// <summary>
        /// Metric names subject to throttling; a point matches when its single metric key parses as
        /// one of these enum names.
        /// </summary>
        private static readonly HashSet<MetricName> ThrottledMetrics = new HashSet<MetricName>
        {
            MetricName.Success,
            MetricName.Error,
            MetricName.Fault,
            MetricName.Crash,
            MetricName.UnhandledException,
            MetricName.UnhandledExceptionNoCrash,
            MetricName.JsonException,
            MetricName.WdResourceLoadError,
            MetricName.WdPageLoadNetworkError,
            MetricName.HcNetworkError,
            MetricName.HcInternetError,
            MetricName.HcBrokerError,
            MetricName.HcTcpError,
            MetricName.HcUdpError,
            MetricName.HcUnhealthy,
            MetricName.WorkSpacesStatusError,
            MetricName.BadLogFileDetectionFailure,
            MetricName.BadLogFileCleanUpFailure,
            MetricName.CertificateValidNoPolicyError,
            MetricName.CertificateValidWithChainError
        };

        /// <summary>
        /// Private, yet serialized under this short name because of the JsonProperty attribute.
        /// </summary>
        [JsonProperty("op")]
        private string Op { get; }

        [JsonProperty("recordTime")]
        private long RecordTime { get; }

        [JsonProperty("metrics")]
        private Dictionary<string, string> Metrics { get; }

        [JsonProperty("dimensions")]
        private Dictionary<string, string> Dimensions { get; }

        /// <summary>
        /// The tuple becomes a one-entry dictionary whose key is the metric name, so a null name
        /// throws here. The dimensions dictionary is stored as given, not copied.
        /// </summary>
        public MetricPoint(string op, long recordTime, (string, string) metrics, Dictionary<string, string> dimensions)
        {
            this.Op = op;
            this.RecordTime = recordTime;
            this.Metrics = new Dictionary<string, string>
                {
                    {
                        metrics.Item1, metrics.Item2
                    }
                };
            this.Dimensions = dimensions;
        }

        private string GetDimensionValueOrDefaultToEmpty(Dimension key)
        {
            // Dimension keys are enum description strings; a missing key yields an empty string.
            return Dimensions.TryGetValue(key.GetDescriptionFromEnumValue(), out string value) ? value : string.Empty;
        }

        /// <summary>
        /// The key combines the metric name and value, the operation and nine dimensions, so two
        /// points collapse only when all of these match, the value included. Any exception, such as
        /// one from a null dimension dictionary, is logged and null is returned.
        /// </summary>
        public UniqueMetric? CreateUniqueMetric()
        {
            try
            {
                var metricSingle = Metrics.Single();
                return new UniqueMetric(
                    metricSingle.Key,
                    metricSingle.Value,
                    Op,
                    GetDimensionValueOrDefaultToEmpty(Dimension.ErrorCode),
                    GetDimensionValueOrDefaultToEmpty(Dimension.ExceptionMessage),
                    GetDimensionValueOrDefaultToEmpty(Dimension.Reason),
                    GetDimensionValueOrDefaultToEmpty(Dimension.ResourceType),
                    GetDimensionValueOrDefaultToEmpty(Dimension.ResourceId),
                    GetDimensionValueOrDefaultToEmpty(Dimension.DirectoryId),
                    GetDimensionValueOrDefaultToEmpty(Dimension.AuthProvider),
                    GetDimensionValueOrDefaultToEmpty(Dimension.ProtocolName),
                    GetDimensionValueOrDefaultToEmpty(Dimension.SessionId)
                );
            }
            catch (Exception e)
            {
                Log.Error("Failed to get unique Identifier from the metricPoint: {e}", e);
                return null;
            }   
        }

        public long GetRecordTime()
        {
            return RecordTime;
        }

        public void AddDimension(string key, string value)
        {
            // Overwrites an existing value for the same key.
            Dimensions[key] = value;
        }
        

        public bool ShouldApplyThrottle()
        {
            // Names that do not parse as a MetricName are not throttled.
            return Enum.TryParse<MetricName>(Metrics.Single().Key, out MetricName metricName) &&
                   ThrottledMetrics.Contains(metricName);
        }
    }
}
