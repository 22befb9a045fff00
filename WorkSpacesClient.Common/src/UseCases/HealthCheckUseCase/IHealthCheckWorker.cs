using WorkSpacesClient.Common.Entity;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    /// <summary>
    /// Individual health checks per region. Each returns a result type rather than throwing.
    /// </summary>
    public interface IHealthCheckWorker
    {
        /// <summary>
        ///This method checks if the client can connect to the region.
        /// This is done by checking if port 443 is accessible.
        /// </summary>
        /// <param name="region">The detected client region</param>
        /// <returns>HealthCheckResult as result for Internet test check</returns>
        Task<HealthCheckResultType> CanInternetConnectAsync(Region region);
        /// <summary>
        /// Checks if the client is connected to local network or not.
        /// </summary>
        /// <returns>HealthCheckResult status</returns>
        HealthCheckResultType CanNetworkConnect();
        /// <summary>
        /// This method checks if the client can connect to the specified end point location.
        /// We check if port 8443 and 443 are accessible.
        /// </summary>
        /// <returns>HealthCheckResult status</returns>
        Task<HealthCheckResultType> CanWorkSpacesConnectAsync(Region region);
        /// <summary>
        /// This test checks if the client can connect to the end point's TCP endpoint at port 55002
        /// </summary>
        /// <returns></returns>
        Task<HealthCheckResultType> CanTcpConnectAsync(Region region);
        /// <summary>
        /// This test checks if the client can connect to the end point's UDP endpoint at port 55002
        /// </summary>
        /// <returns></returns>
        Task<(HealthCheckResultType, int)> CanUdpConnectAsync(Region region);
    }
}
