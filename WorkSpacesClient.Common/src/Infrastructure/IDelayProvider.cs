using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Abstraction around <see cref="Task.Delay(TimeSpan, System.Threading.CancellationToken)"/>.
    /// Enables tests to replace real delays with no-ops or controlled completions without
    /// requiring any parameter added to the CheckForUpdates pipeline.
    /// </summary>
    public interface IDelayProvider
    {
        /// <summary>
        /// Completes after the delay; callers pass the token so a pending update check can be
        /// cancelled during the wait.
        /// </summary>
        Task DelayAsync(TimeSpan delay, System.Threading.CancellationToken cancellationToken = default);
    }
}
