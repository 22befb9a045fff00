using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Throttles a download stream by waiting long enough between chunks so the steady-state
    /// byte rate does not exceed a configured cap. Callers invoke
    /// <see cref="WaitForBytesAsync"/> after each network read; implementations compute the
    /// delay required to keep the cumulative byte count within the configured rate.
    /// </summary>
    public interface IDownloadRateLimiter
    {
        /// <summary>
        /// Asynchronously waits long enough that processing <paramref name="byteCount"/> bytes
        /// will not bring the cumulative transfer above the configured cap. Returns immediately
        /// if <paramref name="byteCount"/> is zero or negative. Honors cancellation.
        /// </summary>
        Task WaitForBytesAsync(int byteCount, CancellationToken cancellationToken = default);
    }
}
