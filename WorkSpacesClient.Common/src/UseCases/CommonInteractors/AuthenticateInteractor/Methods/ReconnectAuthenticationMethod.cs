/*
 * User token reconnect method with priority 1, sorting after the device method and before
 * reauthentication.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods
{
    public class ReconnectAuthenticationMethod : BaseAuthenticationMethod
    {
        public override string Method => "USER";
        public override string AuthType => "TOKEN";
        public override int Priority => 1;
    }
}
