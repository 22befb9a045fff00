/*
 * Polls a session metrics adapter once a second on a thread-pool timer between Start and Stop.
 * Each latency, SSIG and streaming, is emitted at most once per Start, on the first poll where the
 * adapter reports that phase reached. After streaming is seen, every sixtieth poll emits round
 * trip time, a statistics record and, when a performance counter is set, CPU and memory. Until
 * SetAdapter gives an adapter, polls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// Polls the protocol adapter during a session: reports the SSIG and streaming latencies once
    /// each phase is reached, then publishes round trip time, topology size, frame rate and the
    /// process counters at a fixed interval until stopped.
    /// </summary>
    public class InSessionMetricTracker : IInSessionMetricTracker
    {
        private const int PollIntervalMs = 1000;
        /// <summary>
        /// Counted in polls, not milliseconds: 60 polls at 1000 ms publish statistics about once a
        /// minute.
        /// </summary>
        private const int PublishIntervalPolls = 60;

        private readonly object _lock = new object();
        private ISessionMetricsAdapter _adapter;
        private IPerformanceCounter _performanceCounter;
        private Timer _timer;
        private bool _ssigReported;
        private bool _streamingReported;
        private int _polls;

        public void Start()
        {
            lock (_lock)
            {
                // A Start while running keeps the current timer and flags; only a Start after Stop
                // resets them, so both latencies are reported again.
                if (_timer != null)
                {
                    return;
                }
                _ssigReported = false;
                _streamingReported = false;
                _polls = 0;
                _timer = new Timer(_ => Poll(), null, PollIntervalMs, PollIntervalMs);
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        public void SetAdapter(ISessionMetricsAdapter protocol)
        {
            _adapter = protocol;
        }

        public void SetPerformanceCounter(IPerformanceCounter prefCounter)
        {
            _performanceCounter = prefCounter;
        }

        private void Poll()
        {
            // Read once into a local so a SetAdapter during this poll cannot swap or null the
            // adapter between calls.
            var adapter = _adapter;
            if (adapter == null)
            {
                return;
            }

            try
            {
                if (!_ssigReported && adapter.IsSsigCompleted(out long ssigLatency))
                {
                    _ssigReported = true;
                    Metric.Emit(Operation.SSIG, MetricName.Time, ssigLatency);
                }

                if (!_streamingReported && adapter.IsStreaming(out long streamingLatency))
                {
                    _streamingReported = true;
                    Metric.Emit(Operation.Streaming, MetricName.Time, streamingLatency);
                }

                // Statistics are only meaningful once frames are flowing.
                if (!_streamingReported || ++_polls % PublishIntervalPolls != 0)
                {
                    // The increment is skipped until streaming is reported, because || stops
                    // first; the poll that sees streaming counts as 1, so the first publish is
                    // about sixty seconds later.
                    return;
                }

                long rtt = adapter.RoundTripTimeLatency();
                Metric.Emit(Operation.Session, MetricName.SessionRtt, rtt);
                Metric.Emit(Operation.Session, MetricName.InSessionStatistics, 1,
                    new KeyValuePair<Dimension, string>(Dimension.Rtt, rtt.ToString()),
                    new KeyValuePair<Dimension, string>(Dimension.ScreenSize, adapter.GetTopologySize().ToString()),
                    new KeyValuePair<Dimension, string>(Dimension.FrameRate, adapter.GetFPS().ToString()));

                // The counter is optional; without it only the RTT and statistics records go out.
                if (_performanceCounter != null)
                {
                    Metric.Emit(Operation.Session, MetricName.InSessionCpu, _performanceCounter.ProcessorTime,
                        new KeyValuePair<Dimension, string>(Dimension.IdleCpu, _performanceCounter.IdleProcessorTime.ToString()));
                    Metric.Emit(Operation.Session, MetricName.InSessionMem, _performanceCounter.PrivateByte);
                }
            }
            catch (Exception e)
            {
                // A failure only logs; the timer keeps firing and the next poll tries again.
                Log.Warning($"In-session metric polling failed: {e.Message}");
            }
        }
    }
}
