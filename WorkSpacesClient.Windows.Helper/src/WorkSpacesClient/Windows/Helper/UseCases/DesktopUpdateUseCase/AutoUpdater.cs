/*
 * Drives the helper's work once the bootstrap has built the container. The constructor creates
 * WindowsBootstrap first, because Log.SetUp uses the log manager the bootstrap assigns. Start
 * launches a background loop that keeps trying to start the diagnostic log uploader for the
 * "helper" log type, refreshing stored settings and the registration list between attempts.
 * Without waiting for that loop, it resolves the silent update interactor and awaits its update
 * check. The loop keeps running after Start returns.
 */
using Autofac;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Windows.Helper;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.LogUploader;

namespace WorkSpacesClient.Windows.Helper.UseCases.DesktopUpdateUseCase
{
    public class AutoUpdater
    {
        /// <summary>
        /// Holds the container for the updater's lifetime. Each Resolve call below goes through it.
        /// </summary>
        private WindowsBootstrap _windowsBootstrap;

        private const string LogFileName = "WorkSpacesClientHelper";
        /// <summary>
        /// Milliseconds between uploader start attempts: 300000 ms is 5 minutes.
        /// </summary>
        private const int _logUploaderCheckInterval = 300000;

        public AutoUpdater()
        {
            // Must precede Log.SetUp, since the bootstrap constructor sets Log._logManager.
            _windowsBootstrap = new();

            Log.SetUp(LogLevel.Verbose, LogFileName);
            Log.Info("Target framework " + RuntimeInformation.FrameworkDescription);
        }

        public async Task Start()
        {
            // Start log uploader
            var logUploaderOrchestrator = _windowsBootstrap.GetContainer().Resolve<ILogUploaderOrchestrator>();
            if (logUploaderOrchestrator != null)
            {
                var settingPersistenceInteractor = _windowsBootstrap.GetContainer().Resolve<ISettingPersistenceInteractor>();
                var registrationCacheInteractor = _windowsBootstrap.GetContainer().Resolve<IRegistrationCacheInteractor>();

                // The task is discarded rather than awaited, so the update check below starts at
                // once alongside this loop.
                _ = Task.Run(async () =>
                {
                    // Case-insensitive set, so "Helper" and "helper" count as the same log type.
                    var logTypes = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
                    {
                        "helper"
                    };

                    var isLogUploaderStarted = false;
                    // Repeats until Start returns true. Each failed attempt waits 5 minutes, then
                    // refreshes data before trying again.
                    while (!isLogUploaderStarted)
                    {
                        isLogUploaderStarted = logUploaderOrchestrator.Start(logTypes, true, "WorkspacesClientHelperDiagnosticLogUploaderMutex");
                        if (!isLogUploaderStarted)
                        {
                            // Thread.Sleep blocks the thread-pool thread running this loop for the
                            // full interval.
                            System.Threading.Thread.Sleep(_logUploaderCheckInterval);

                            // Reload registration and settings in case there are any changes
                            settingPersistenceInteractor.RefreshUserSettings();
                            // Refreshing user settings and the registration list lets the next
                            // Start attempt see values that changed since the last one.
                            await registrationCacheInteractor.RefreshRegistrationList();
                        }
                    }
                });
            }

            // A singleton in WindowsBootstrap, so this is the same interactor any other resolver
            // gets.
            var silentUpdateInteractor = _windowsBootstrap.GetContainer().Resolve<ISilentUpdateInteractor>();
            // Start completes when this check completes. The uploader loop may still be running
            // then.
            await silentUpdateInteractor.CheckForUpdates();
        }

    }
}
