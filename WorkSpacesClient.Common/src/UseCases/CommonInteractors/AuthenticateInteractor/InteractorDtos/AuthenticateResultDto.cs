/*
 * Carries a gateway's answer to one authentication attempt: further methods to try, an optional
 * fallback method, or success details with token value, expiry, directory, domain, blob and a
 * session context.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor
{
    public class AuthenticateResultDto
    {
        public IEnumerable<BaseAuthenticationMethod> NextAuthenticationMethods { get; set; }
        public WsBrokerWarpDriveAuthMethod FallbackAuthMethod { get; set; }
        /// <summary>
        /// Null means the attempt did not complete authentication; AuthenticateInteractor then
        /// leaves the session and app state as they were.
        /// </summary>
        public SuccessfulAuthenticationDto SuccessDetails { get; set; }
    }

    public class SuccessfulAuthenticationDto
    {
        public string Value { get; set; }
        public long ExpirationTimestamp { get; set; }
        public string DirectoryId { get; set; }
        public string DomainName { get; set; }
        public string AuthBlob { get; set; }
        public SessionContext SessionContext { get; set; }
    }
}
