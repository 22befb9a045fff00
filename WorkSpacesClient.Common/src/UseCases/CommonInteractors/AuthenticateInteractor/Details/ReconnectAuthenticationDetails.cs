/*
 * Details for reconnecting a user with a token, under method USER and type TOKEN; a username and
 * password are carried alongside the token.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details
{
    public class ReconnectAuthenticationDetails : BaseAuthenticationDetails
    {
        public override string MethodType => "USER";
        public override string AuthType => "TOKEN";

        public string Token { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
