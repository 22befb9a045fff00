using System.Linq;
using DnsClient;
using DnsClient.Protocol;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver
{
    public partial class DesktopConnectionAliasResolver
    {
        /// <summary>
        /// The alias's TXT record holds the region key; the first non-empty text of the answers is
        /// taken. No text at all is reported as DnsNoTxtEntries.
        /// </summary>
        private static string ParseTxtResourceRecordsToRegion(IDnsQueryResponse response)
        {
            var regionKey = response?.Answers?.TxtRecords()
                .SelectMany(record => record.Text)
                .Select(text => text?.Trim())
                .FirstOrDefault(text => !string.IsNullOrEmpty(text));

            if (regionKey == null)
            {
                Log.Error("No region found in the TXT records of the connection alias");
                throw new WorkspacesClientException(ErrorCode.DnsNoTxtEntries);
            }

            return regionKey;
        }
    }
}
