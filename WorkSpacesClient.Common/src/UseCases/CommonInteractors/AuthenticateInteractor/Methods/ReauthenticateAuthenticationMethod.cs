/*
 * Token reauthentication method with priority 2, carrying no data beyond its method, type and
 * priority.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods
{
    public class ReauthenticateAuthenticationMethod : BaseAuthenticationMethod
    {
        public override string Method => "REAUTHENTICATE";
        public override string AuthType => "TOKEN";
        public override int Priority => 2;
    }
}
