/*
 * Hosted worker that logs an information entry about once per second until the host signals stop.
 * Taking AutoUpdateService as a constructor parameter makes the host create that singleton, whose
 * constructor starts the update and log-upload tasks.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;

namespace WorkSpacesClient.Windows.Service;

public class WindowsBackgroundService : BackgroundService
{
    private readonly ILogger<WindowsBackgroundService> _logger;

    public WindowsBackgroundService(
        AutoUpdateService autoUpdateService,
        ILogger<WindowsBackgroundService> logger)
    {
        _logger = logger;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        while (!stoppingToken.IsCancellationRequested)
        {
            if (_logger.IsEnabled(LogLevel.Information))
            {
                _logger.LogInformation("Worker running at: {time}", DateTimeOffset.Now);
            }

            // Passing the token makes the delay end early with an OperationCanceledException once
            // stopping is requested.
            await Task.Delay(1000, stoppingToken);
        }
    }
}
