using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace WorkSpacesClient.Common.Protocol
{
    /// <summary>
    /// Counts frames per display and turns them into a frame rate over the time since the last
    /// query.
    /// </summary>
    public class ProtocolMetricsCalculator : IProtocolMetricsCalculator
    {
        private readonly Stopwatch fpsStopWatch = new Stopwatch();

        private long[] framesCount;

        private List<Topology> _lastProtocolTopologies;
        public List<Topology> LatestTopology
        {
            set
            {
                // There is one counter per display. Display ids passed to NewFrameRefresh must be
                // below value.Count, and a null value throws here.
                framesCount = new long[value.Count];
                _lastProtocolTopologies = value;
                //Reset the timer so the FPS counter starts for the latest topology
                fpsStopWatch.Restart();
            }
        }

        public long TopologiesSize
        {
            get {
                if(_lastProtocolTopologies == null)
                {
                    return 0;
                }
                // Total pixel area. Two 1920x1080 screens give 4147200.
                return _lastProtocolTopologies.Sum(x => x.ScreenSize);
            }
        }

        public long CalculateFPS()
        {
            long fps = 0;
            // Reports the busiest display, not the sum. 120 frames on display 0 and 30 on display
            // 1 over 2000 ms gives 60.
            if (fpsStopWatch.IsRunning && framesCount != null)
            {
                var time = fpsStopWatch.ElapsedMilliseconds;
                //Stop the watch so if a refresh event does not come we don't keep
                // reporting the same FPS
                fpsStopWatch.Stop();
                // At zero elapsed ms the counts are left untouched, so they roll into the next
                // interval.
                if (time != 0)
                {
                    var counts = framesCount;
                    var exchanged = new double[counts.Length];
                    for (int i = 0; i < counts.Length; i++)
                    {
                        // Reading and zeroing in one atomic step means each increment from another
                        // thread is counted in exactly one interval.
                        var persisted = Interlocked.Exchange(ref counts[i], 0L);
                        exchanged[i] = (persisted * 1000.0) / time;
                        exchanged[i] = System.Math.Round(exchanged[i]);
                        fps = (long)System.Math.Max(fps, exchanged[i]);
                    }
                }
            }
            //Restart immediately so we can accurately calculate the frames
            // in the next second or whatever query interval is used
            fpsStopWatch.Restart();
            return fps;
        }

        public void NewFrameRefresh(int displayId)
        {
            // Throws if LatestTopology was never set or if displayId is outside the current
            // topology count.
            Interlocked.Increment(ref framesCount[displayId]);
        }
    }
}
