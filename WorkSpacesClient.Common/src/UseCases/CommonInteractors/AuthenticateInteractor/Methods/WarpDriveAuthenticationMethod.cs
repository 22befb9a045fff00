/*
 * WarpDrive OAuth method with URL, username and provider; CaptureCreds starts true. Priority 4 is
 * the highest fixed value, so an offered SSO method wins over it.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods
{
    public class WarpDriveAuthenticationMethod : BaseAuthenticationMethod
    {
        public string Url { get; set; }
        public bool CaptureCreds { get; set; } = true;
        public string Username { get; set; }
        public string AuthProvider { get; set; }

        public override string Method => "USER";
        public override string AuthType => "OAUTH";
        public override int Priority => 4;
    }
}
