using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Per-chunk throttle for streamed downloads. Call
    /// <see cref="WaitForBytesAsync"/> after each chunk has been written
    /// to disk; the limiter sleeps just long enough that the observed
    /// throughput (measured from the previous chunk) does not exceed
    /// <c>bytesPerSecond</c>.
    /// </summary>
    /// <remarks>
    /// Rates are stored as a double so arbitrarily low
    /// <c>bytesPerSecond</c> values (e.g. test injection well below 1 MB/s)
    /// do not truncate into integer zero and cause a divide-by-zero.
    /// </remarks>
    public class PerChunkRateLimiter : IDownloadRateLimiter
    {
        private readonly double _msPerByte;
        private readonly IDelayProvider _delayProvider;

        /// <summary>
        /// State of the previous chunk. These fields are unsynchronised, so calls for one download
        /// must come one after another.
        /// </summary>
        private long _lastChunkStartTimestamp;
        private int _lastChunkByteCount;
        private bool _hasChunkInFlight;

        /// <summary>
        /// Rates of zero or less are rejected so the per-byte cost stays finite and positive.
        /// </summary>
        public PerChunkRateLimiter(long bytesPerSecond, IDelayProvider delayProvider)
        {
            if (bytesPerSecond <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(bytesPerSecond), "Must be positive.");
            }

            _delayProvider = delayProvider ?? throw new ArgumentNullException(nameof(delayProvider));
            // Multiply-by-precomputed-constant avoids a divide on the hot
            // path and stays exact as a double.
            _msPerByte = 1000d / bytesPerSecond;
        }

        public async Task WaitForBytesAsync(int byteCount, CancellationToken cancellationToken = default)
        {
            // Empty chunks neither wait nor reset the timing, so the previous chunk still governs
            // the next wait.
            if (byteCount <= 0)
            {
                return;
            }

            cancellationToken.ThrowIfCancellationRequested();

            // The first chunk never waits; each wait pays for the chunk before, once the next one
            // arrives.
            if (_hasChunkInFlight)
            {
                // At 1,000,000 B/s a 65,536-byte chunk needs 65.536 ms; if 20 ms have passed since
                // it started, the sleep is about 45.5 ms.
                var requiredMs = _lastChunkByteCount * _msPerByte;
                var elapsedMs = ElapsedMsSince(_lastChunkStartTimestamp);
                var sleepMs = requiredMs - elapsedMs;
                if (sleepMs > 0)
                {
                    await _delayProvider.DelayAsync(
                        TimeSpan.FromMilliseconds(sleepMs),
                        cancellationToken).ConfigureAwait(false);
                }
            }

            // Stamped after the sleep, so the sleep itself does not count toward this chunk's
            // window.
            _lastChunkStartTimestamp = Stopwatch.GetTimestamp();
            _lastChunkByteCount = byteCount;
            _hasChunkInFlight = true;
        }

        private static double ElapsedMsSince(long startTimestamp)
        {
            var deltaTicks = Stopwatch.GetTimestamp() - startTimestamp;
            // Stopwatch ticks are converted with Stopwatch.Frequency, which varies by platform;
            // they are not TimeSpan ticks.
            return deltaTicks * 1000.0 / Stopwatch.Frequency;
        }
    }
}
