/*
 * Lists the calls a view makes on the SSO sign-in presenter: finishing sign-in, reacting to page
 * navigation, moving to error pages and cleaning up.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication
{
    /// <summary>
    /// PauseAuthPageRefresh and StartAuthPageRefresh control the periodic refresh of the sign-in
    /// page.
    /// </summary>
    public interface ISSOAuthenticationPresenterInput : IPresenterInputBase
    {
        /// <summary>
        /// Arguments come as state, code, provider, while the interactor's AuthenticateWith takes
        /// the code first, so keep them in order when passing them on.
        /// </summary>
        Task CompleteUseCaseAsync(string authState, string authCode, string authProvider);
        void Retry();
        void SelectRegistrationCode();
        Task WebPageNavigating(Uri uri);
        void NavigateToPageLoadedTimeOutErrorPage();
        void NavigateToGenericErrorUserCase();
        void NavigateForBrowserFailure();
        void CleanUp();
        void PauseAuthPageRefresh();
        void StartAuthPageRefresh();
    }
    
}
