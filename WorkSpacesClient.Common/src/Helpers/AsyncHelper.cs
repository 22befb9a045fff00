/*
 * Runs an async delegate to completion and blocks the caller for its result. The delegate starts
 * on the default thread-pool scheduler, so its awaits don't resume on the caller's synchronization
 * context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Helpers
{
    public static class AsyncHelper
    {
        private static readonly TaskFactory _taskFactory = new
            TaskFactory(CancellationToken.None,
                TaskCreationOptions.None,
                TaskContinuationOptions.None,
                TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
            => _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();

        public static void RunSync(Func<Task> func)
            => _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
    }
}
