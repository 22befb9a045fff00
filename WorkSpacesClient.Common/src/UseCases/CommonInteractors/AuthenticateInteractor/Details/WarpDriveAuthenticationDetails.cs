/*
 * OAuth user details whose provider is fixed at WARP_DRIVE and cannot be changed; only the token
 * is supplied by the caller.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details
{
    public class WarpDriveAuthenticationDetails : BaseAuthenticationDetails
    {
        public override string MethodType => "USER";
        public override string AuthType => "OAUTH";
        public string AuthProvider => "WARP_DRIVE";
        public string Token { get; set; }
    }
}
