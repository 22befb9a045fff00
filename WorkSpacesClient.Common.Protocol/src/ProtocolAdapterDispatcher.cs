/*
 * Runs dispatched actions one at a time on a background task, in the order they were queued.
 * Dispatch only adds to a blocking queue; setting Enabled to true starts a consumer loop with a
 * fresh cancellation source, and setting it to false cancels that loop. Actions dispatched while
 * disabled stay queued and run after the next enable. An action that throws is skipped and the
 * loop goes on.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Protocol
{

    public class ProtocolAdapterDispatcher
    {
        private BlockingCollection<Action> _queue;
        private CancellationTokenSource _cancellationTokenSource;
        private bool _isEnabled;

        public bool Enabled
        {
            set
            {
                // Setting the current value again does nothing, so repeated enables do not start a
                // second consumer loop.
                if (value != _isEnabled)
                {
                    _isEnabled = value;
                    if (value)
                    {
                        _cancellationTokenSource = new CancellationTokenSource();
                        // The token is captured here so the loop watches the source of its own
                        // enable, even after a later enable replaces the field.
                        var token = _cancellationTokenSource.Token;
                        Task.Factory.StartNew(() => DequeueEvents(token));
                    }
                    else
                    {
                        _cancellationTokenSource?.Cancel();
                    }
                }
            }
        }

        public ProtocolAdapterDispatcher()
        {
            _isEnabled = false;
            _queue = new BlockingCollection<Action>();
        }

        public void Dispatch(Action action)
        {
            _queue.Add(action);
        }

        private void DequeueEvents(CancellationToken token)
        {
            while (true)
            {
                try
                {
                    // Take blocks until an action arrives or the token is cancelled; cancellation
                    // surfaces as OperationCanceledException.
                    var action = _queue.Take(token);
                    // A null action that has been queued is dequeued and ignored.
                    action?.Invoke();
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception)
                {
                    // A failing action must not stop the actions queued after it.
                }
            }
        }
    }
}
