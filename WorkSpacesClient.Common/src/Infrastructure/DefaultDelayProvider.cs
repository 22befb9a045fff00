using System;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Production implementation of <see cref="IDelayProvider"/> that delegates to <see cref="Task.Delay(TimeSpan, CancellationToken)"/>.
    /// </summary>
    public class DefaultDelayProvider : IDelayProvider
    {
        public async Task DelayAsync(TimeSpan delay, CancellationToken cancellationToken = default)
        {
            // Zero or negative delays complete at once, without a timer and without checking the
            // token, so a cancelled token does not throw here.
            if (delay <= TimeSpan.Zero)
            {
                return;
            }

            await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
        }
    }
}
