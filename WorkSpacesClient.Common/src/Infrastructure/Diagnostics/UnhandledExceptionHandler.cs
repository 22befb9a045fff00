/*
 * Turns an unhandled exception into a metric, an optional crash report and a log entry. Report is
 * the entry point. It calls GetExceptionInfo, which pulls the exception's type, message, source,
 * throw-site method, file, line and column, and a shortened stack trace into a struct of strings.
 * Those strings become the metric's dimensions. The metric is flushed before any crash report is
 * built, and the log entry is written last. The class keeps no state between calls.
 */
using WorkSpacesClient.Common.Services.CrashReporter;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace WorkSpacesClient.Common.Infrastructure.Diagnostics
{
    public static class UnhandledExceptionHandler
    {
        /// <summary>
        /// Holds one string per metric dimension. On the normal path GetExceptionInfo turns any
        /// missing value into an empty string, so no dimension value is null.
        /// </summary>
        private struct ExceptionInfo
        {
            public string Type { get; set; }
            public string Message { get; set; }
            public string Source { get; set; }
            public string MethodName { get; set; }
            public string FileName { get; set; }
            public string FileLineNumber { get; set; }
            public string FileColumnNumber { get; set; }
            public string StackTrace { get; set; }
            public string InnerException { get; set; }
        }

        /// <summary>
        /// Exceptions from building metrics or sending the crash report are swallowed, so reporting
        /// never throws back into the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void Report(Exception exception, string deviceType, IDevice device, Region region, bool uploadStackTrace, bool isAppDomain)
        {
            try
            {
                // A null exception produces no metric, crash report or log entry.
                if (exception == null)
                {
                    return;
                }

                // isAppDomain picks both this metric name and the ErrorDomain tag below, so the
                // two always agree.
                MetricName metricName = isAppDomain ? MetricName.UnhandledException : MetricName.UnhandledExceptionNoCrash;
                // GetExceptionInfo catches its own failures. If it fails, only Message is set, and
                // null values for the other fields reach Metric.Emit as dimension values.
                ExceptionInfo exInfo = GetExceptionInfo(exception);

                Common.Services.Metrics.Metric.Emit(Operation.Application, metricName, 1,
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionType, exInfo.Type),
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, exInfo.Message),
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionSource, exInfo.Source),
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionMethodName, exInfo.MethodName),
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionFileName, exInfo.FileName),
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionFileLineNumber, exInfo.FileLineNumber),
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionFileColumnNumber, exInfo.FileColumnNumber),
                    new System.Collections.Generic.KeyValuePair<Dimension, string>(Dimension.ExceptionStackTrace, exInfo.StackTrace));
                // Flushes right away, since the process may end soon after an unhandled exception.
                Metric.Flush();

                // The metric and the log entry happen whether or not uploadStackTrace is set; only
                // the crash report depends on it.
                if (uploadStackTrace)
                {
                    CrashMetadata crashMetadata = new CrashMetadata()
                    {
                        DeviceType = deviceType,
                    };
                    // With a null device, the crash report goes out without a device id, version
                    // or OS.
                    if (device != null)
                    {
                        crashMetadata.DeviceUUID = device.GetDeviceUUID();
                        crashMetadata.ProductVersion = device.ProductVersion;
                        crashMetadata.OsBuildNumber = $"{device.HostOS} {device.HostOSVersion}";
                    }
                    // Only the local parameter is replaced, so the caller's region is untouched.
                    // Marketplace, endpoint region and service endpoint all come from this one
                    // region.
                    if (region == null)
                    {
                        region = Regions.DefaultRegion;
                    }
                    crashMetadata.MarketplaceId = region.MarketplaceId;
                    crashMetadata.BellatiaRegion = region.EndpointRegion;
                    // AppDomain-level exceptions are tagged "unhandledException" and the others
                    // "unhandledException_nocrash".
                    crashMetadata.ErrorDomain = isAppDomain ? "unhandledException" : "unhandledException_nocrash";
                    Services.CrashReporter.CrashReporter.ReportUnhandledException(exception, crashMetadata, region.CrashReportServiceEndpoint);
                }

                // Because the log entry comes last, a throw during the metric or crash report
                // lands in the catch and skips this log entry.
                Infrastructure.Diagnostics.Log.Error(exception.ToString());
            }
            catch (Exception)
            {
                //not able to report error
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static ExceptionInfo GetExceptionInfo(Exception exception)
        {
            try
            {
                // Frame 0 is the throw site. Without file info, the file name is null, and line
                // and column are "0".
                var stackTrace = new StackTrace(exception, false)?.GetFrame(0); // Interesting piece of info in here

                // If the exception has no stack trace, the frame is null, and name, file, line and
                // column all become empty strings through the ?? below.
                var name = stackTrace?.GetMethod().Name;
                var fileName = stackTrace?.GetFileName();
                var fileLine = stackTrace?.GetFileLineNumber().ToString();
                var fileColumn = stackTrace?.GetFileColumnNumber().ToString();

                // GetType never returns null on a live exception, but Message and Source can be
                // null, which the ?? operators turn into empty strings.
                ExceptionInfo exInfo = new ExceptionInfo()
                {
                    Type = exception.GetType()?.ToString() ?? string.Empty,
                    Message = exception.Message ?? string.Empty,
                    Source = exception.Source ?? string.Empty,
                    MethodName = name ?? string.Empty,
                    FileName = fileName ?? string.Empty,
                    FileLineNumber = fileLine ?? string.Empty,
                    FileColumnNumber = fileColumn ?? string.Empty
                };

                // The trace is flattened to trimmed lines joined by ";" and cut to 512 characters,
                // to keep the metric dimension small.
                string[] stackTraceLines = exception.StackTrace?.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries) ?? new string[0];
                var stackTraceStr = string.Empty;
                // A null StackTrace gives an empty array, so the loop does not run and the result
                // is the empty string.
                foreach (var line in stackTraceLines)
                {
                    stackTraceStr += line.Trim();
                    stackTraceStr += ";";

                    // The length is checked only after a whole line and its ";" are appended, so a
                    // single line can push it well past the limit. Example: two 300-character
                    // lines give 301 and then 602 characters, which is cut to 512. The cut can
                    // fall mid-line and drops the trailing ";".
                    if (stackTraceStr.Length > 512)
                    {
                        stackTraceStr = stackTraceStr.Substring(0, 512);
                        break;
                    }
                }

                exInfo.StackTrace = stackTraceStr ?? string.Empty;

                return exInfo;
            }
            catch (System.Exception excpt)
            {
                // On failure only Message is set, and the other fields stay null.
                return new ExceptionInfo()
                {
                    Message = "Exception while attempting to build ExceptionInfo:" + excpt.Message
                };
            }
        }
    }
}
