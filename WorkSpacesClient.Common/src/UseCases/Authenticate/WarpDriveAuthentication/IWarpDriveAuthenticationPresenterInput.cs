/*
 * Takes input from the WarpDrive sign-in page view: domain and credentials, remember-me changes,
 * navigation Uris, JS callback messages, page-load timeouts and browser failures.
 * HasPageCompletedAuthentication and ShouldStopNavigating each give a yes/no answer for one Uri.
 * PauseAuthPageRefresh and StartAuthPageRefresh switch the page refresh off and on.
 */
using System;
using System.Security;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication
{
    public interface IWarpDriveAuthenticationPresenterInput : IPresenterInputBase
    {
        void SetDomain(string domain);
        void SetUsernamePassword(string username, SecureString password);
        Task SetRememberMeFromUiAsync(bool userEnabled);
        bool HasPageCompletedAuthentication(Uri uri);
        void Retry();
        void SelectRegistrationCode();
        Task WebPageNavigating(Uri uri);
        bool ShouldStopNavigating(Uri uri);
        void HandleJSCallback(string msg);
        void NavigateToPageLoadedTimeOutErrorPage();
        void NavigateForBrowserFailure();
        void CleanUp();
        string CreateLegalBannerHtmlString(string content, bool isCoBranded, string legalTextViewer);
        void setErrorCode(string errorCode);
        void PauseAuthPageRefresh();
        void StartAuthPageRefresh();
    }
}
