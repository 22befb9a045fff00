/*
 * Data shapes for the broker's authentication reply. Because it extends WsBrokerResponse,
 * ThrowOnError checks its Code and maps it to Auth* error codes; on success it carries a token
 * with an expiry, provider details with auth blobs, further or fallback auth methods and a session
 * context.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Authenticate
{
    public class AuthToken
    {
        public long ExpirationTimestamp { get; set; }

        public string Value { get; set; }
    }

    public class AuthProviderInfo
    {
        public string DirectoryId { get; set; }

        public string DomainName { get; set; }

        public Dictionary<string, string> AuthBlobs { get; set; }
    }

    public class AuthenticateResponse : WsBrokerResponse
    {
        public AuthToken AuthToken { get; set; }

        public AuthProviderInfo AuthProviderInfo { get; set; }

        public List<WsBrokerAuthMethod> NextAuthMethods { get; set; }

        public WsBrokerWarpDriveAuthMethod FallbackAuthMethod { get; set; }

        public SessionContext SessionContext { get; set; }
    }
}
