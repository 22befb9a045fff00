/*
 * OAuth details for a user under method USER; the provider defaults to SSO but can be overwritten,
 * and a state and PKCE code verifier travel with the token.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details
{
    public class SSOAuthenticationDetails : BaseAuthenticationDetails
    {
        public override string MethodType => "USER";
        public override string AuthType => "OAUTH";
        public string AuthProvider { get; set; } = "SSO";
        public string Token { get; set; }
        public string State { get; set; }
        public string PkceCodeVerifier { get; set; }
    }
}
