using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers
{
    /// <summary>
    /// Probes UDP reachability. UDP has no handshake, so success depends on the implementation
    /// receiving a reply within the timeout.
    /// </summary>
    public interface IUdpClientWorker
    {
        /// <summary>
        /// Gateway to check whether UDP connection can be established or not for a HostName.
        /// </summary>
        /// <param name="hostName">Host Name to connect to</param>
        /// <param name="port">port to connect to</param>
        /// <param name="timeoutMillis">timeout duration in milliseconds</param>
        /// <returns>Whether connection is successful</returns>
        public Task<bool> CanConnectUdpAsync(string hostName, int port, int timeoutMillis);
    }
}
