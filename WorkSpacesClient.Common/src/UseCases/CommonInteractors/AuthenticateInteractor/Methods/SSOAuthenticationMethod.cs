/*
 * OAuth single sign-on method with URL, state and provider; its priority of 3 puts it ahead of
 * WarpDrive's 4 when GetAuthProvider chooses a provider.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods
{
    public class SSOAuthenticationMethod : BaseAuthenticationMethod
    {
        public string Url { get; set; }
        public string State { get; set; }
        public string AuthProvider { get; set; }
        public override string Method => "USER";
        public override string AuthType => "OAUTH";
        public override int Priority => 3;
    }
}
