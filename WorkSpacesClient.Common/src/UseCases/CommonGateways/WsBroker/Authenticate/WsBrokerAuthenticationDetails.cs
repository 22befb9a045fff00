/*
 * Payloads for each way of authenticating, each a subclass of WsBrokerAuthDetails, so any of them
 * fits in AuthenticateRequest.AuthDetails. They differ only in the credentials they carry: a token
 * alone, a token with state and PKCE verifier, a token with username and password, a nonce with
 * certificates, or raw JSON for an unrecognised kind.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Authenticate
{
    public class WsBrokerWarpDriveAuthenticationAuthDetails : WsBrokerAuthDetails
    {
        public string Token { get; set; }
    }

    public class WsBrokerSSOAuthenticationAuthDetails : WsBrokerAuthDetails
    {
        public string Token { get; set; }

        public string State { get; set; }

        /// <summary>
        /// The PKCE code verifier, sent alongside the token and state.
        /// </summary>
        public string PKCECodeVerifier { get; set; }
    }

    public class WsBrokerReconnectAuthDetails : WsBrokerAuthDetails
    {
        public string Token { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }

    public class WsBrokerDeviceAuthenticationAuthDetails : WsBrokerAuthDetails
    {
        public string Nonce { get; set; }

        public List<string> Certificates { get; set; }
    }

    public class WsBrokerReauthenticateAuthDetails : WsBrokerAuthDetails
    {
        public string Token { get; set; }
    }

    public class WsBrokerUnknownAuthenticationDetails : WsBrokerAuthDetails
    {
        public string Json { get; set; }
    }
}
