/*
 * Authenticates through the WarpDrive method given to Initialise, taking an auth code, a username
 * and a SecureString password, plus an optional certificate that defaults to null. The remember-me
 * members separate a user setting, read synchronously, from an admin setting and an
 * overall-disabled check, which are both async.
 */
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication
{
    public interface IWarpDriveAuthenticationInteractor
    {
        void Initialise(WarpDriveAuthenticationMethod method);
        string GetWarpDriveUrl();
        Task<AuthenticateResultDto> AuthenticateWith(string authCode, string username, SecureString password, X509Certificate2 certificate = null);
        Task<bool> SetRememberMeAsync(bool rememberMe);
        bool GetRememberMeUserSetting();
        Task<bool> IsRememberMeDisabledOverall();
        Task<bool> GetRememberMeAdminSettingAsync();
    }
}
