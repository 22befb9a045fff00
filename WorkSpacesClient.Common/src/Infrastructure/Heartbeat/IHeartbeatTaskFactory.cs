/*
 * Supplies IHeartbeatTask instances and takes an optional failure Action that defaults to null.
 */
using System;
using WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat;

namespace WorkSpacesClient.Common.Infrastructure.Heartbeat
{
    public interface IHeartbeatTaskFactory
    {
        IHeartbeatTask GetNewHeartbeatTask(Action customizedFailureAction = null);
    }
}
