/*
 * An IHeartbeatTask that runs no heartbeat. Each member only writes an informational log line, so
 * callers can start, stop and dispose it without any timer or network work.
 */
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using System;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat.tasks
{
    public sealed class NoOpHeartbeatTask : IHeartbeatTask
    {
        public NoOpHeartbeatTask()
        {
        }

        public void Dispose()
        {
            Log.Info("Dispose invoked in no op heart beat task");
        }

        /// <summary>
        /// The action is dropped, so this task never raises a failure callback.
        /// </summary>
        public void SetFailureAction(Action action)
        {
            Log.Info("setting failure action in no op heart beat task");
        }

        public void Start()
        {
            Log.Info("Starting no op heart beat task");
        }

        public void Stop()
        {
            Log.Info("stopping no op heart beat task");
        }
    }
}
