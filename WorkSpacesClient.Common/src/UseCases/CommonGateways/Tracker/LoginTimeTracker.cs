using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.Tracker
{
    /// <summary>
    /// Track how long from the host entered "login" screen to it enters the "session ready" screen.
    /// </summary>
    public static class LoginTimeTracker
    {
        /// <summary>
        /// Guards inProgress only; CurrentTracker is assigned outside the lock in Start.
        /// </summary>
        private static readonly object inProgressLock = new object();
        private static bool inProgress = false;

        /// <summary>
        /// It is declared as internal for the tests purposes only. Use other static methods to access
        /// and manipulate the value.
        /// </summary>
        public static IMetricOperation CurrentTracker { get; internal set; }

        public static void Start(Operation operation, bool isReconnect, LoginType? loginType)
        {
            try
            {
                lock (inProgressLock)
                {
                    // A second Start only warns; it goes on and replaces the running tracker,
                    // dropping its start time.
                    if (inProgress)
                    {
                        Log.Warning($"{nameof(LoginTimeTracker)} received unexpected Start since it " +
                            $"is already in progress (operation: {operation}, isReconnect: {isReconnect}, loginType: {loginType})");
                    }

                    // both the warning and the next line are actually critical error, but let's
                    // just take this approach in case we have unexpected bugs.
                    inProgress = true;
                }

                // The stop-only metric name is set first; callers that know the start time was
                // captured call SetMetricName again with true.
                CurrentTracker = Metric.Create(operation, null);
                SetMetricName(loginType, false);
                CurrentTracker.Dimensions.Add(new KeyValuePair<Dimension, string>(Dimension.Reconnect, isReconnect.ToString()));
            }
            catch (System.Exception exc)
            {
                Log.Error($"{nameof(LoginTimeTracker)} Start failed (operation: {operation}, isReconnect: {isReconnect}, loginType: {loginType})", exc);

                lock (inProgressLock)
                {
                    // Resets the flag so a later Start does not warn about a start that never
                    // finished, then the exception is rethrown.
                    inProgress = false;
                }

                throw;
            }
        }

        /// <summary>
        /// Stop tracking and emit time taken to login
        /// </summary>
        public static void Stop()
        {
            try
            {
                // Read without the lock, so a Start running at the same time may not be seen yet.
                if (!inProgress)
                {
                    Log.Warning($"{nameof(LoginTimeTracker)} cannot emit time metric because " +
                        $"CurrentTrakcer state is incorrect (inProgress: {inProgress})");
                    return;
                }

                if (CurrentTracker == null)
                {
                    Log.Warning($"{nameof(LoginTimeTracker)} cannot emit time metric because " +
                        $"CurrentTrakcer is null");
                    return;
                }

                CurrentTracker.Emit();
            }
            finally
            {
                // Runs on every path, including the early returns and a failing Emit, so one Stop
                // always ends tracking.
                lock (inProgressLock)
                {
                    CurrentTracker = null;
                    inProgress = false;
                }
            }
        }

        /// <summary>
        /// Set the metrics' name for time tracker based on login type and whether it captures start
        /// time or stop time.
        /// </summary>
        /// <param name="loginType">Login type</param>
        /// <param name="includeStartTime">Whether this metric covers start time. Start time includes launch, connections setup.</param>
        public static void SetMetricName(LoginType? loginType, bool includeStartTime)
        {
            // Does nothing when no tracker is running, so calling this before Start has no effect.
            if (CurrentTracker == null)
            {
                Log.Warning($"{nameof(SetMetricName)} cannot set the metric because " +
                    $"CurrentTracker is null (loginType: {loginType}, includeStartTime: {includeStartTime})");
                return;
            }

            // tracker can track full time if it registers start and stop time. In such case, set it
            // to [LoginWithStartTime, LoginWithStartTimeSmartCard]. For only stop time, set it to
            // [LoginTime, LoginTimeSmartCard]
            if (loginType == LoginType.SmartCard)
            {
                CurrentTracker.MetricName = includeStartTime ? MetricName.LoginWithStartTimeSmartCard : MetricName.LoginTimeSmartCard;
            }
            else
            {
                CurrentTracker.MetricName = includeStartTime ? MetricName.LoginWithStartTime : MetricName.LoginTime;
            }
        }
    }
}
