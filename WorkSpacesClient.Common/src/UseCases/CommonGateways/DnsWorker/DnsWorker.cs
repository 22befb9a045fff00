/*
 * Runs DNS lookups through the DnsClient library and turns each outcome into metrics and the
 * client's own exception type. A lookup with answers emits success and answer-count metrics and is
 * returned. An empty answer set throws DnsNoDnsEntries, and a name-server failure is logged,
 * counted as an error and rethrown as DnsGenericError.
 */
using System.Threading.Tasks;
using DnsClient;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.DnsWorker
{
    public class DnsWorker : IDnsWorker
    {
        private readonly LookupClient _dnsClient;

        public DnsWorker()
        {
            // With random selection off, the configured name servers are tried in their listed
            // order, not in a random one.
            _dnsClient = new LookupClient(new LookupClientOptions()
            {
                UseRandomNameServer = false
            });
        }

        public async Task<IDnsQueryResponse> QueryAsync(string domainName, QueryType type)
        {
            try
            {
                IDnsQueryResponse result = await _dnsClient.QueryAsync(domainName, type).ConfigureAwait(false);
                // A null response, null answers and zero answers all count as 0 here. The
                // exception thrown is not a DnsResponseException, so the catch below skips it and
                // no error metric is emitted.
                if ((result?.Answers?.Count ?? 0) == 0)
                {
                    Log.Error("No entries were found. Domain: " + domainName + " | " + $"Type: {type}");

                    throw new WorkspacesClientException(ErrorCode.DnsNoDnsEntries);
                }

                // Reached only when at least one answer exists, so the count below is never 0.
                Metric.Emit(Operation.DnsLookup, MetricName.Success, 1);
                Metric.Emit(Operation.DnsLookup, MetricName.NumEntries, result.Answers.Count);

                return result;
            }

            catch (DnsResponseException e)
            {
                // Only name-server response failures end up here; any other exception passes
                // through unchanged.
                Log.Error("Exception while contacting name server(s): " + e.Message);
                Metric.Emit(Operation.DnsLookup, MetricName.Error, 1);

                throw new WorkspacesClientException(e, ErrorCode.DnsGenericError);
            }
        }
    }
}
