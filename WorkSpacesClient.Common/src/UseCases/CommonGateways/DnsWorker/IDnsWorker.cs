/*
 * Abstracts an async DnsClient lookup by domain name and record type.
 */
using System.Threading.Tasks;
using DnsClient;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.DnsWorker
{
    public interface IDnsWorker
    {
        Task<IDnsQueryResponse> QueryAsync(string domainName, QueryType type);
    }
}
