/*
 * Starts the service's background work when the host constructs it. It builds the Autofac
 * container, sets up and cleans file logging, then launches two fire-and-forget tasks: one keeps
 * trying to start the log uploader, and one checks for updates once. The constructor returns
 * without waiting for either task, so failures inside them do not reach the caller.
 */
using System.Runtime.InteropServices;
using Autofac;
using Microsoft.Extensions.Hosting;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using LogLevel = WorkSpacesClient.Common.Infrastructure.Diagnostics.LogLevel;
using WorkSpacesClient.Common.LogUploader;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Windows.Service.Services;

namespace WorkSpacesClient.Windows.Service;

public sealed class AutoUpdateService
{
    /// <summary>
    /// Holds the bootstrap so its container, and the singletons in it, stay referenced for the
    /// lifetime of this service.
    /// </summary>
    private WindowsBootstrap _windowsBootstrap;
    private const string LogFileName = "WorkSpacesClientService";
    /// <summary>
    /// Delay in milliseconds between failed uploader start attempts; 300000 ms is five minutes.
    /// </summary>
    private const int _logUploaderCheckInterval = 300000;
    
    public AutoUpdateService()
    {
        _windowsBootstrap = new WindowsBootstrap();

        Log.SetUp(LogLevel.Information, LogFileName);
        Log.CleanUpLogs();
        Log.Info($"Target framework {RuntimeInformation.FrameworkDescription}");
        
        // Log uploader runs continuously as a background service with retry logic
        var logUploaderOrchestrator = _windowsBootstrap.GetContainer().Resolve<ILogUploaderOrchestrator>();
        HashSet<string> logTypes = new(StringComparer.InvariantCultureIgnoreCase) { "" };
        if (logUploaderOrchestrator != null)
        {
            var serviceSettings = _windowsBootstrap.GetContainer().Resolve<ServiceSettingsInteractor>();
            _ = Task.Run(async () =>
            {
                var hasStarted = false;
                // Retries until Start reports success. After each failed attempt it waits five
                // minutes, then asks the settings interactor for the current registration and logs
                // whether one was found, with its region code or the text null.
                while (!hasStarted)
                {
                    hasStarted = logUploaderOrchestrator.Start(logTypes, false, "WorkspacesClientServiceDiagnosticLogUploaderMutex");

                    if (!hasStarted)
                    {
                        Thread.Sleep(_logUploaderCheckInterval);
                        
                        var discoveredRegistration = serviceSettings.GetCurrentRegistration();
                        if (discoveredRegistration != null)
                        {
                            Log.Info("Discovered registration from user profile: RegionCode={0}", 
                                discoveredRegistration.RegionCode ?? "null");
                        }
                        else
                        {
                            Log.Debug("No registration code found in any user profile");
                        }
                    }
                }
            });
        }
        
        // Resolved on the constructor's thread, so any resolution error is thrown here, while the
        // update check itself runs on a thread-pool task.
        var silentUpdateInteractor = _windowsBootstrap.GetContainer().Resolve<ISilentUpdateInteractor>();
        _ = Task.Run(async () =>
        {
            await silentUpdateInteractor.CheckForUpdates();
        });
    }
}
