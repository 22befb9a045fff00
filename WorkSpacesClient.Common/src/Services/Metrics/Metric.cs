/*
 * Records client metrics through a settable IMetricsManager, covering plain values,
 * success/error/fault pairs and timed operations. Emit with a MetricResult always records two
 * points, Error and Fault, each 0 or 1. Embark and Create return a MetricTimeOperation whose
 * stopwatch starts when it is built. Calling its Emit, or disposing one made by Embark, records
 * the elapsed time when the operation succeeded, then the error/fault pair, carrying dimensions
 * taken from any exception assigned to MetricException. Region and MetricAppName need
 * MetricsManager set, while Flush and the recording calls skip the manager when it is null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.RemoteErrors;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public class Metric
    {
        /// <summary>
        /// Shared by every static member; Region and MetricAppName dereference it directly and
        /// throw when it is null, while the other members use null-conditional calls.
        /// </summary>
        internal static IMetricsManager MetricsManager { get; set; }

        public static Region Region
        {
            get => MetricsManager.Region;
            set => MetricsManager.Region = value;
        }

        public static string MetricAppName
        {
            get => MetricsManager.MetricAppName;
            set => MetricsManager.MetricAppName = value;
        }

        public static void Flush()
        {
            MetricsManager?.Flush();
        }

        public static void Emit(Operation operation, MetricName name, float value = 1, params KeyValuePair<Dimension, string>[] dimensions)
        {
            // The debug line is written even when no manager is set and nothing gets recorded.
            Log.Debug($"Recording Metric-> {operation}::{name}={value}");
            MetricsManager?.Record(operation, name, value, dimensions);
        }

        public static void Emit(Operation operation, MetricResult result)
        {
            Emit(operation, result, Array.Empty<KeyValuePair<Dimension, string>>());
        }

        /// <summary>
        /// Maps the result to two flags: Error sets error to 1, Fault sets fault to 1, and Success
        /// or any other value leaves both at 0. For example, Fault records Error=0 and Fault=1.
        /// </summary>
        public static void Emit(Operation operation, MetricResult result, params KeyValuePair<Dimension, string>[] dimensions)
        {
            var error = 0;
            var fault = 0;

            switch (result)
            {
                case MetricResult.Error:
                    error = 1;
                    break;
                case MetricResult.Fault:
                    fault = 1;
                    break;
            }

            // Both points are recorded on every call, so a success still reports zeros in both
            // series.
            Emit(operation, MetricName.Error, error, dimensions);
            Emit(operation, MetricName.Fault, fault, dimensions);

        }
  
        /// <summary>
        /// The elapsed time is recorded only for a Success, so failed operations add no duration.
        /// The error/fault pair follows in every case, and each call takes a fresh array copy of
        /// the dimensions.
        /// </summary>
        private static void Emit(IMetricOperation operation)
        {
            if(operation.Result == MetricResult.Success)
            {
                MetricsManager?.Record(operation.Operation, operation.MetricName, operation.Value, operation.Dimensions.ToArray());
            }

            Emit(operation.Operation, operation.Result, operation.Dimensions.ToArray());
        }

        /// <summary>
        /// Auto-emitting variant: disposing the returned object records the metrics, which suits a
        /// using block.
        /// </summary>
        public static IMetricOperation Embark(Operation operation, ErrorCode[] knownErrorCodes = null)
        {
            return new MetricTimeOperation(operation, knownErrorCodes, true);
        }

        /// <summary>
        /// Manual variant: the caller must call Emit, because disposing records nothing.
        /// </summary>
        public static IMetricOperation Create(Operation operation, ErrorCode[] knownErrorCodes = null)
        {
            return new MetricTimeOperation(operation, knownErrorCodes, false);
        }

        public static void EmitDisconnectMetric(long protocolReasonCode, string protocolVersion, Protocols protocol)
        {
            // The status reset sits in finally so it runs even if logging or emitting throws, and
            // the next disconnect starts from a cleared status.
            try
            {
                // DCV is reported under a fixed literal name, and every other protocol uses its
                // enum name.
                var protocolName = protocol == Protocols.DCV ? "Maxibon" : protocol.ToString();
                Log.Debug($"EmitDisconnectMetric(protocolName: {protocolName}, protocolReasonCode: {protocolReasonCode}, protocolVersion:{protocolVersion}) called.");
                // Joins the recorded actions with commas; with none recorded the dimension value
                // is an empty string.
                var appDisconnectActions = string.Join(",", AppDisconnectStatus.Instance.GetStatus());
                Emit(Operation.Session, MetricName.WorkspaceDisconnect, 1f,
                    new KeyValuePair<Dimension, string>(Dimension.ProtocolDisconnectCode, protocolReasonCode.ToString()),
                    new KeyValuePair<Dimension, string>(Dimension.AppDisconnectAction, appDisconnectActions),
                    new KeyValuePair<Dimension, string>(Dimension.ProtocolVersion, protocolVersion),
                    new KeyValuePair<Dimension, string>(Dimension.ProtocolName, protocolName));
            }
            finally
            {
                AppDisconnectStatus.Instance.ResetStatus();
            }
        }

        /// <summary>
        /// Holds a running stopwatch plus the outcome and dimensions of one operation. MetricName
        /// starts as Time but can be changed before Emit.
        /// </summary>
        private class MetricTimeOperation : IMetricOperation, IDisposable
        {
            /// <summary>
            /// Started in the constructor; PauseTimer and ResumeTimer leave spans out of the
            /// measured time.
            /// </summary>
            private Stopwatch _stopWatch;
            private readonly bool _autoEmit;
            /// <summary>
            /// Guards against recording the same operation twice, for example an explicit Emit
            /// followed by Dispose.
            /// </summary>
            private bool _emitted;

            public MetricTimeOperation(Operation operation, ErrorCode[] knownErrorCodes, bool autoEmit)
            {
                Operation = operation;
                MetricName = MetricName.Time;
                KnownErrorCodes = knownErrorCodes;
                // Assigning null runs the setter and sets Result to Success, so an operation that
                // is never given an exception counts as a success.
                MetricException = null;
                Dimensions = new List<KeyValuePair<Dimension, string>>();
                _autoEmit = autoEmit;
                _emitted = false;
                _stopWatch = new Stopwatch();
                _stopWatch.Start();
            }

            public List<KeyValuePair<Dimension, string>> Dimensions { get; private set; }

            public Operation Operation { get; private set; }

            public MetricName MetricName { get; set; }

            /// <summary>
            /// Whole milliseconds read at call time; after Emit stops the stopwatch the value no
            /// longer changes.
            /// </summary>
            public float Value => _stopWatch.ElapsedMilliseconds;

            /// <summary>
            /// Write-only: each assignment sets Result and appends dimensions, so assigning more
            /// than once adds duplicate dimension entries.
            /// </summary>
            public Exception MetricException
            {
                set
                {
                    switch(value)
                    {
                        case null:
                            Result = MetricResult.Success;
                            break;
                        case var e when e is WorkspacesBrokerException be:
                            Reason = be.ErrorMessage;
                            // For broker exceptions the result comes from an ErrorDefinition
                            // lookup keyed by the operation's name and the broker error code.
                            Result = ErrorDefinition.GetMetric(Operation.ToString(), be.Error.Code);
                            break;
                        case var e when e is WorkspacesClientException wce:
                            Reason = wce.ErrorMessage;
                            // A client exception counts as Error only when its code is in
                            // KnownErrorCodes; a null list or an unlisted code gives Fault. With
                            // KnownErrorCodes {A}, code A gives Error and code B gives Fault.
                            Result = KnownErrorCodes != null && KnownErrorCodes.Contains(wce.ErrorCode)
                                ? MetricResult.Error
                                : MetricResult.Fault;
                            // Network exceptions add one extra dimension for each of these fields
                            // that is not null.
                            if (wce is WorkspacesClientNetworkException wcne)
                            {
                                if (wcne.StatusCode != null)
                                {
                                    StatusCode = wcne.StatusCode;
                                }
                                if(wcne.ExceptionMessage != null)
                                {
                                    ExceptionMessage = wcne.ExceptionMessage;
                                }
                                if(wcne.InnerExceptionType != null)
                                {
                                    InnerExceptionType = wcne.InnerExceptionType;
                                }
                                if(wcne.InnerExceptionMessage != null)
                                {
                                    InnerExceptionMessage = wcne.InnerExceptionMessage;
                                }
                            }
                            break;
                        default:
                            // Any other exception is a Fault, with its full type name as the
                            // reason.
                            Reason = value.GetType().FullName;
                            Result = MetricResult.Fault;
                            break;

                    }
                }
            }

            public ErrorCode[] KnownErrorCodes { get; }

            public MetricResult Result { get; private set; }

            /// <summary>
            /// This setter and the ones after it store nothing: each assignment appends one
            /// dimension pair.
            /// </summary>
            private string Reason
            {
                set => Dimensions.Add(new KeyValuePair<Dimension, string>(Common.Services.Metrics.Dimension.Reason, value));
            }

            private IStatusCode StatusCode
            {
                set => Dimensions.Add(new KeyValuePair<Dimension, string>(Common.Services.Metrics.Dimension.ErrorCode, value.ToString()));
            }

            private string ExceptionMessage
            {
                set => Dimensions.Add(new KeyValuePair<Dimension, string>(Common.Services.Metrics.Dimension.ExceptionMessage, value));
            }

            private Exception InnerExceptionType
            {
                // Records the inner exception's short type name, not its message.
                set => Dimensions.Add(new KeyValuePair<Dimension, string>(Common.Services.Metrics.Dimension.InnerExceptionType, value.GetType().Name));
            }

            private string InnerExceptionMessage
            {
                set => Dimensions.Add(new KeyValuePair<Dimension, string>(Common.Services.Metrics.Dimension.InnerExceptionMessage, value));
            }

            private bool disposedValue;
            /// <summary>
            /// Emits at most once and only when called through Dispose() with autoEmit set; later
            /// calls do nothing because disposedValue is already true.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (disposing && _autoEmit)
                    {
                        Emit();
                    }

                    disposedValue = true;
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }

            /// <summary>
            /// Synchronized locks on the instance, so concurrent Emit and Dispose calls cannot both
            /// pass the _emitted check. The stopwatch is stopped even when the metrics were already
            /// recorded.
            /// </summary>
            [MethodImpl(MethodImplOptions.Synchronized)]
            [SuppressMessage("ReSharper", "InconsistentlySynchronizedField")]
            public void Emit()
            {
                _stopWatch.Stop();
                if(!_emitted)
                {
                    Metric.Emit(this);
                    _emitted = true;
                }
            }

            public void PauseTimer()
            {
                _stopWatch.Stop();
            }

            public void ResumeTimer()
            {
                _stopWatch.Start();
            }
        }
    }
}
