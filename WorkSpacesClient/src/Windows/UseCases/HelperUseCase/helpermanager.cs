/*
 * Launches the auto-update helper, but only for per-user installs. The constructor decides the
 * install type once: if Services\WorkSpacesService.exe exists under the device base directory, the
 * install counts as admin-installed, and any exception during the check means per-user.
 * StartUpdateHelper then either returns early or starts Helpers\WorkSpacesHelper.exe with
 * --autoupdate and emits a launch metric.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.HelperUseCase;

namespace WorkSpacesClient.Windows.UseCases.HelperUseCase;

public class HelperManager : IHelperManager
{
    private Timer _timer;
    private readonly bool isAdminInstalledInstance;
    private readonly IDevice _device;
    public HelperManager(IDevice device)
    {
        _device = device;
        string wsServicePath = string.Empty;
        try
        {
            wsServicePath = Path.Combine(_device.BaseDirectory, "Services", "WorkSpacesService.exe");
            // The service executable's presence is the only signal used to tell the two install
            // types apart.
            isAdminInstalledInstance = File.Exists(wsServicePath);
        }
        catch (Exception e)
        {
            isAdminInstalledInstance = false;
            Log.Info($"Assume it is per user installation because the service does not exist. {e.Message}");
        }
    }     

    public void StartUpdateHelper()
    {
        string pathExe = Path.Combine(_device.BaseDirectory, "Helpers", "WorkSpacesHelper.exe");
        try
        {
            if (isAdminInstalledInstance)
            {
                Log.Info("Not starting autoupdate helper process because it is admin installed instance running.");
                return;
            }

            var startHelper = new ProcessStartInfo();
            startHelper.FileName = pathExe;
            startHelper.UseShellExecute = true;
            startHelper.Arguments = "--autoupdate";
            Log.Info($"Starting autoupdate helper process");

            // With UseShellExecute, Process.Start returns null when no new process is started,
            // which is logged rather than treated as an error.
            Process processInfo = Process.Start(startHelper);
            if(processInfo == null)
            {
                Log.Info("Process not launched, process may already be running.");
            }
            else
            {
                Log.Info($"Successfully started autoupdate helper process with process id: {processInfo?.Id}");
                // Admin installs have already returned, so this dimension is always
                // "SingleUserInstallContext". The same holds in the catch block, since nothing in
                // the try block can throw before that check.
                Metric.Emit(Operation.LaunchUpdateHelper, MetricResult.Success, new[] { new KeyValuePair<Dimension, string>(Dimension.InstalledContext, isAdminInstalledInstance ? "AllUsersInstallContext" : "SingleUserInstallContext") });
            }
        }
        catch (Exception e)
        {
            // Launch failures, such as a missing executable, are logged and counted as an error
            // metric but not rethrown.
            Log.Error($"Exception while starting {"WorkSpacesHelper"} at {pathExe}. Exception: {e}");
            Metric.Emit(Operation.LaunchUpdateHelper, MetricResult.Error, new[] { new KeyValuePair<Dimension, string>(Dimension.InstalledContext, isAdminInstalledInstance ? "AllUsersInstallContext" : "SingleUserInstallContext") });
        }
    }
}
