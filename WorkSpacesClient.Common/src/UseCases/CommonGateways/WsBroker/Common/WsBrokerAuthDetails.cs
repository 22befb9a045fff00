/*
 * Abstract base for the auth method details a sign-in flow keeps, including a PKCE code verifier.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common
{
    public abstract class WsBrokerAuthDetails
    {
        public string MethodType { get; set; }
        public string AuthType { get; set; }
        public string AuthProvider { get; set; }

        public string PKCECodeVerifier
        {
            get;
            set;
        }
    }
}
