/*
 * Entry point that runs the process under the .NET generic host as a Windows service, with Event
 * Log logger options registered. AutoUpdateService is added as a singleton and is constructed when
 * the host builds WindowsBackgroundService, which receives it by injection. Run blocks until the
 * host stops.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Configuration;
using Microsoft.Extensions.Logging.EventLog;
using WorkSpacesClient.Windows.Service;

internal class Program
{
    private static void Main(string[] args)
    {
        var builder = Host.CreateApplicationBuilder(args);
        builder.Services.AddWindowsService(options =>
        {
            options.ServiceName = "Amazon WorkSpaces Service";
        });

        LoggerProviderOptions.RegisterProviderOptions
            <EventLogSettings, EventLogLoggerProvider>(builder.Services);

        builder.Services.AddSingleton<AutoUpdateService>();
        builder.Services.AddHostedService<WindowsBackgroundService>();

        var host = builder.Build();
        host.Run();
    }
}
