/*
 * Resolves connection aliases on desktop. An alias passes Validate only if it looks like a fully
 * qualified domain name. Its region key comes from a DNS TXT lookup on the alias prefixed with
 * _workspaces, and ParseTxtResourceRecordsToRegion reads the key from the response.
 */
using DnsClient;
using DnsClient.Protocol;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.DnsWorker;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver
{
    public partial class DesktopConnectionAliasResolver : ConnectionAliasResolver
    {
        /// <summary>
        /// Requires 4 to 253 characters, allows one trailing dot, and takes labels of letters,
        /// digits or inner hyphens ending in a 2 to 63 letter label; desktop.example.com matches,
        /// ABC+DEF123 fails on the plus sign.
        /// </summary>
        private readonly Regex _fqdnRegex = new Regex(@"(?=^.{4,253}\.?$)(^((?!-)[a-zA-Z0-9-]{1,63}(?<!-)\.)+[a-zA-Z]{2,63}\.?$)");
        private readonly IDnsWorker _dnsWorker;

        public DesktopConnectionAliasResolver(IDnsWorker dnsWorker)
        {
            _dnsWorker = dnsWorker;
        }
        public override async Task<string> ResolveRegion(string alias)
        {   
            Log.Info("Resolving region from alias name " + alias);
            // For desktop.example.com the query targets _workspaces.desktop.example.com.
            var query = "_workspaces." + alias;
            var regionResponse =  await _dnsWorker.QueryAsync(query,QueryType.TXT).ConfigureAwait(false);
            return ParseTxtResourceRecordsToRegion(regionResponse);
        }


        public override bool Validate(string registrationCode)
        {
            return _fqdnRegex.Match(registrationCode).Success;          
        }
    }
}
