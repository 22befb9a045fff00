/*
 * Buffers metric points per region. On a timer tick or a Flush it drains them, deduplicates
 * throttled metrics within a time window, serializes each region's batch to JSON and posts it
 * through the metrics HTTP worker. Publish and PublisherTask share the queues under _lock. The
 * first throttled point for a unique key is sent at once with DedupeCount "0". Later repeats only
 * update the tracker until the window expires, and then the latest repeat is sent.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Timers;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public class MetricsPublisher
    {
        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread, so ticks can run alongside Publish
        /// calls, and _lock orders them.
        /// </summary>
        private readonly Timer _timer;
        private readonly Dictionary<Region, List<MetricPoint>> _metricQueues;
        /// <summary>
        /// Per region and unique metric, stores the window start time, the number of repeats seen
        /// and the latest point.
        /// </summary>
        private readonly ConcurrentDictionary<Region, ConcurrentDictionary<UniqueMetric, (long, int, MetricPoint)>> _metricTrackers;
        private readonly object _lock;
        /// <summary>
        /// Milliseconds, compared with differences between Unix millisecond timestamps.
        /// </summary>
        private readonly int THROTTLE_PERIOD;
        private IMetricsHttpWorker _metricsHttpWorker;
        public void Initialize(IHttpClientWorker httpClientWorker)
        {
            _metricsHttpWorker.Initialize(httpClientWorker);
        }

        public MetricsPublisher(IMetricsHttpWorker metricsHttpWorker, int? throttlePeriod = null)
        {
            _metricQueues = new Dictionary<Region, List<MetricPoint>>();
            _metricTrackers = new ConcurrentDictionary<Region, ConcurrentDictionary<UniqueMetric, (long, int, MetricPoint)>>();
            _lock = new object();
            // The timer is enabled here, so ticks start as soon as the publisher is built.
            _timer = new Timer
            {
                Interval = Constants.Metrics.PutMetricInterval,
                AutoReset = true,
                Enabled = true
            };
            _timer.Elapsed += this.PublisherTask;
            _metricsHttpWorker = metricsHttpWorker;
            THROTTLE_PERIOD = throttlePeriod ?? Constants.Metrics.ThrottlePeriod; //5min
        }
   

        public void Publish(Region region, MetricPoint metricPoint)
        {
            lock (_lock)
            {
                // Creates the region's list on its first point.
                if (!_metricQueues.TryGetValue(region, out var list))
                {
                    list = new List<MetricPoint>();
                    _metricQueues[region] = list;
                }
                list.Add(metricPoint);
            }
        }

        public void Flush()
        {
            // Stopping and restarting around a direct run also restarts the interval, so the next
            // tick comes a full interval after the flush.
            _timer.Stop();
            PublisherTask(null, null);
            _timer.Start();
        }

        private void PublisherTask(Object stateInfo, ElapsedEventArgs e)
        {
            // Filled while holding the lock and posted after it is released, so HTTP calls do not
            // block Publish.
            Dictionary<Region, List<MetricPoint>> metricPointsToSend = new Dictionary<Region, List<MetricPoint>>();
            lock (_lock)
            {
                try
                {
                    long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    // Expired trackers are handled first, so their held-back points go out this
                    // tick and their keys are free before new points are tracked.
                    foreach (var region in _metricTrackers.Keys)
                    {
                        metricPointsToSend[region] = RefreshTracker(region, now);
                    }

                    foreach (var metricQueue in _metricQueues)
                    {
                        if(metricQueue.Value.Count == 0) continue;
                        var serializedMetricToSend = TrackMetricPointsToEmit(metricQueue.Key, metricQueue.Value, now);
                        if(serializedMetricToSend.Count > 0)
                        {
                            if (metricPointsToSend.TryGetValue(metricQueue.Key, out var trackedMetricPoints))
                            {
                                trackedMetricPoints.AddRange(serializedMetricToSend);
                            }
                            else
                            {
                                metricPointsToSend[metricQueue.Key] = serializedMetricToSend;
                            }
                        }
                        // The queue is cleared whether or not any of its points were sent.
                        metricQueue.Value.Clear();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Error tracking the throttling metricPoints {ex}", ex);
                    // On an exception nothing is posted this tick.
                    return;
                }
            }

            if (metricPointsToSend.Count > 0)
            {
                foreach (var metricPoint in metricPointsToSend)
                {
                    // One POST per region, carrying a JSON array of its points.
                    if(metricPoint.Value.Count > 0)
                        Post(metricPoint.Key,JsonConvert.SerializeObject(metricPoint.Value));
                }
            }   
        }

        private void Post(Region region, string metricReport)
        {
            MetricRequest metricRequest;
            metricRequest = new MetricRequest
            {
                MetricReport = metricReport,
                Version = 1, 
            };
            _metricsHttpWorker.PostMetric(metricRequest, region);
        }

        private List<MetricPoint> TrackMetricPointsToEmit(Region region, List<MetricPoint> metricPoints, long now)
        {
            try
            {
                // Creates the region's tracker the first time it receives a queued batch.
                var perUniqueMetricTrackers = _metricTrackers.GetOrAdd(region,
                    _ => new ConcurrentDictionary<UniqueMetric, (long, int, MetricPoint)>());
                List<MetricPoint> metricsPointsToSend = new List<MetricPoint>();
                foreach (var metricPoint in metricPoints)
                {
                    // Points that are not throttled pass straight through without a DedupeCount
                    // dimension.
                    if (!metricPoint.ShouldApplyThrottle())
                    {
                        metricsPointsToSend.Add(metricPoint);
                        continue;
                    };

                    var key = metricPoint.CreateUniqueMetric();
                    // A point whose key cannot be built is dropped: neither tracked nor sent.
                    if (key is null) continue;

                    var recordTime = metricPoint.GetRecordTime();

                    // A new key starts at count 0. For an existing key, an expired window resets
                    // it; otherwise the start time is kept, the count rises by one and the point
                    // is replaced. With a period of 300000 and an entry (1000, 0, p) at
                    // now=200000, the entry becomes (1000, 1, newPoint).
                    perUniqueMetricTrackers.AddOrUpdate(
                        key.Value,
                        (recordTime, 0, metricPoint),
                        (key, value) => now - value.Item1 >= THROTTLE_PERIOD
                            ? (recordTime, 0, metricPoint)
                            : (value.Item1, value.Item2 + 1, metricPoint)
                    );

                    // Count 0 marks the first point in a window, which is sent now; repeats are
                    // held in the tracker.
                    if (perUniqueMetricTrackers[key.Value].Item2 == 0)
                    {
                        metricPoint.AddDimension(Dimension.DedupeCount.GetDescriptionFromEnumValue(), "0");
                        metricsPointsToSend.Add(metricPoint);
                    }
                }

                return metricsPointsToSend;
            }
            catch (Exception e)
            {
                Log.Error("Unexpected error in TrackMetricPointsToEmit: {ex}", e);
                return new List<MetricPoint>();
            }
            
        }

        /// <summary>
        /// Removes each entry whose window has expired and sends its latest point when at least one
        /// repeat was seen, with DedupeCount set to the count minus one. A count of 2 sends the
        /// held point with "1"; a count of 0 sends nothing.
        /// </summary>
        private List<MetricPoint> RefreshTracker(Region region, long now)
        {
            try
            {
                var metricsPointsToSend = new List<MetricPoint>();
                // The region key comes from _metricTrackers.Keys in PublisherTask, so it is
                // present.
                var perUniqueMetricTrackers = _metricTrackers[region];

                // Keys returns a snapshot, so removing entries inside the loop is allowed.
                foreach (var key in perUniqueMetricTrackers.Keys)
                {
                    if (perUniqueMetricTrackers.TryGetValue(key, out var value) && now - value.Item1 >= THROTTLE_PERIOD)
                    {
                        var dedupeCount = value.Item2 - 1;

                        if (dedupeCount >= 0)
                        {
                            value.Item3.AddDimension(Dimension.DedupeCount.GetDescriptionFromEnumValue(), dedupeCount.ToString());
                            metricsPointsToSend.Add(value.Item3);
                        }

                        perUniqueMetricTrackers.TryRemove(key, out _);
                    }
                }

                return metricsPointsToSend;
            }
            catch (Exception e)
            {
                Log.Error("Unexpected error in RefreshTracker: {ex}", e);
                return new List<MetricPoint>();
            }
        }
    }
}
