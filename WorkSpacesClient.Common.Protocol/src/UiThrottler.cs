/*
 * Runs an action only when the configured time span has passed since the last run; calls inside
 * that window are dropped, not deferred.
 */
using System;

namespace WorkSpacesClient.Common.Protocol
{
    public class UiThrottler
    {
        private readonly TimeSpan _timeSpan;
        private DateTime _lastEvent;

        public UiThrottler(TimeSpan timeSpan)
        {
            _timeSpan = timeSpan;
            // The clock starts at construction, so calls within the first span are dropped as
            // well.
            _lastEvent = DateTime.Now;
        }

        public void Throttle(Action action)
        {
            var now = DateTime.Now;
            if ((now.Subtract(_lastEvent) < _timeSpan)) return;
            _lastEvent = now;
            action.Invoke();
        }
    }
}
