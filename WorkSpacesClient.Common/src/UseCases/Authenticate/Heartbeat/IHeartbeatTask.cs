/*
 * Start/Stop lifecycle with a failure callback set through SetFailureAction; disposable.
 */
using System;

namespace WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat
{
    public interface IHeartbeatTask : IDisposable
    {
        void Start();
        void SetFailureAction(Action action);
        void Stop();
    }
}
