/*
 * Runs the helper only when the first argument is "--autoupdate". A named mutex lets a single
 * helper instance run, and the process then starts the auto-updater and blocks forever.
 */
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Windows.Helper.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.WindowsCommon.CommonInteractors;

class Program
{
    static async Task Main(string[] args)
    {
        if (args.Length != 0 && args[0] == "--autoupdate")
        {
            // createdNew is false when another process already holds a mutex with this name, so a
            // second launch logs and exits.
            var mutex = new Mutex(true, "WorkSpaceHelper-SilentUpdate-A1zjIgcZSu", out bool createdNew);
            if (!createdNew)
            {
                Log.Info("Autoupdate helper process is already running");
                return;
            }

            var _ = new AutoUpdater();
            await _.Start();

            // Never signalled, so the process stays alive for background tasks, and the mutex
            // stays held until it exits.
            new ManualResetEvent(initialState: false).WaitOne();
            // Keeps the mutex reachable through the endless wait so the collector cannot finalize
            // it and release ownership.
            GC.KeepAlive(mutex);
        }
    }
}
