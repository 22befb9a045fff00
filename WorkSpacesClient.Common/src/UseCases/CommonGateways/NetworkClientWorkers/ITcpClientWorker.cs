using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers
{
    /// <summary>
    /// Probes whether a TCP connection to a host and port can be opened.
    /// </summary>
    public interface ITcpClientWorker
    {
        /// <summary>
        /// Gateway to check whether TCP connection can be established or not for a HostName.
        /// </summary>
        /// <param name="hostName">Host Name to connect to</param>
        /// <param name="port">port to connect to</param>
        /// <param name="timeout">The timeout period to wait for TCP connection</param>
        /// <returns>Whether connection is successful</returns>
        Task<bool> CanConnectTcpAsync(string hostName, int port, int timeout = Constants.HealthCheck.DefaultSendReceiveTimeoutMillis);
    }
}
