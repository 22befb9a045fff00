using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.PcoipBroker
{
    /// <summary>
    /// Sends a raw provisioning request to a PCoIP TCP endpoint identified by SNI, IP address and
    /// port.
    /// </summary>
    public interface IPcoipTcpClientWorker
    {
        /// <summary>
        /// Tries to call a pcoip tcp endpoint, sends a request and returns a response
        /// </summary>
        /// <returns></returns>
        Task<string?> ProvisionPcoipSessionAsync(string request, string sni, string ipAddress, int port, CancellationToken cancellationToken = default);
    }
}
