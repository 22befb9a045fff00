/*
 * Runs health checks between Start and Stop and can be refreshed. It raises network status and
 * internet-available events and reports in-session status along with a round trip time.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    public interface IHealthCheckInteractor
    {
        void Refresh();
        void Start();
        void Stop();
        event EventHandler<HealthCheckStatusEventArgs>? OverallNetworkConnectionStatusChanged;
        event EventHandler? InternetIsAvailable;
        Task<(HealthCheckResultType hcResult, int rtt)> GetInSessionHealthCheckStatus();
        Task VerifyInternetStateAsync();
    }
}
