/*
 * Health check screen output. InitializeAsync takes the proxy settings, and separate setters feed
 * it statuses, region, streaming and authentication flags and messaging assets.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    public interface IHealthCheckPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase
    {
        /// <summary>
        /// Round trip time and gateway type are held as display strings, not as numbers or enums.
        /// </summary>
        string RoundTripTime { get; set; }
        string DcvConnectionGatewayType { get; set; }
        Task InitializeAsync(ProxySettings proxySettings);
        void SetStatuses(List<HealthCheckResultType> statuses);
        void SetRegion(string localizedRegion);
        void SetIsStreaming(bool isStreaming);
        void SetIsAuthenticated(bool isAuthenticated);
        void SetMessagingAssets(string messagingDescription, string cssEndpoint);
    }
}
