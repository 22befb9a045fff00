/*
 * Details for token reauthentication, with method REAUTHENTICATE and type TOKEN, carrying the
 * token in a settable property.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details
{
    public class ReauthenticateAuthenticationDetails : BaseAuthenticationDetails
    {
        public override string MethodType => "REAUTHENTICATE";
        public override string AuthType => "TOKEN";

        public string Token { get; set; }
    }
}
