/*
 * Raises LogUploadEvent from a System.Timers.Timer: once shortly after StartListener, then
 * repeatedly at the upload interval until stopped. StartListener arms a one-shot timer.
 * ListenerEvent turns it into a repeating timer and notifies subscribers. StopListener detaches
 * and disables it, and Dispose stops and releases it. The timer field is static, so every instance
 * of this class shares one timer.
 */
using System;
using System.Timers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.LogUploader
{
    public class DiagnosticUploaderTriggerTimer : IDiagnosticUploaderListener, IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Static, so it is shared by every instance; disposing any instance nulls it for all of
        /// them.
        /// </summary>
        private static Timer _logUploaderTimer;

        public event EventHandler LogUploadEvent;

        public void StartListener()
        {
            // A new System.Timers.Timer has a 100 ms interval, so with AutoReset off the first
            // trigger fires about 100 ms after start, and only once.
            _logUploaderTimer = new Timer();
            _logUploaderTimer.Elapsed += ListenerEvent;
            _logUploaderTimer.AutoReset = false;
            _logUploaderTimer.Enabled = true;

            Log.Info("Started diagnostics log uploader trigger timer.");
        }

        public void ListenerEvent(object source, ElapsedEventArgs e)
        {
            // The first elapse switches the timer to a repeating five minute cycle:
            // DiagnosticsLogUploadInterval, 300,000 ms.
            _logUploaderTimer.Interval = Constants.Constants.DiagnosticsLogUploadInterval; // 5 minute (300,000 milliseconds)
            _logUploaderTimer.AutoReset = true;
            // Start re-enables the timer, because after a one-shot elapse it is disabled; changing
            // Interval also restarts the count.
            _logUploaderTimer.Start();

            Log.Info("Diagnostics upload timer trigger event was raised at {0:HH:mm:ss.fff}", e.SignalTime);

            // With no subscribers the timer keeps cycling but nobody is notified.
            if (LogUploadEvent != null)
            {
                LogUploadEvent(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            // The timer is still null if StartListener was never called, so it is stopped only when present.
            _logUploaderTimer?.Stop();
            Dispose(true);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            // A second Dispose call is a no-op.
            if (_disposed) return;
            if (isDisposing)
            {
                _logUploaderTimer?.Dispose();
                _logUploaderTimer = null;
            }

            _disposed = true;
        }

        /// <summary>
        /// Returns false when the timer was never created or has already been disposed; the
        /// orchestrator only unsubscribes, disposes and releases its mutex on true. The timer is
        /// disabled here, not disposed.
        /// </summary>
        public bool StopListener()
        {
            if (_logUploaderTimer == null)
            {
                Log.Error("Log uploader StopListener() was called prior to StartListener().");
                return false;
            }

            _logUploaderTimer.Elapsed -= ListenerEvent;
            _logUploaderTimer.Enabled = false;
            return true;
        }
    }
}
