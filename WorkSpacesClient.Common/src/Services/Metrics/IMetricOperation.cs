/*
 * Describes one timed metric: its operation, name, dimension pairs, value and result, with a timer
 * that can be paused and resumed before Emit, and a Dispose call that comes from IDisposable.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public interface IMetricOperation : IDisposable
    {
        Operation Operation { get; }
        MetricName MetricName { get; set; }
        List<KeyValuePair<Dimension, string>> Dimensions { get; }
        float Value { get; }
        MetricResult Result { get; }

        ErrorCode[] KnownErrorCodes { get; }

        Exception MetricException { set; }

        void Emit();
        void PauseTimer();
        void ResumeTimer();
    }
}
