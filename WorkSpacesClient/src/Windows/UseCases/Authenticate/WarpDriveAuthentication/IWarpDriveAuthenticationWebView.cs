/*
 * Declares what the sign-in view model calls on its web page: set up the browser with proxy
 * settings and a data folder, navigate, run scripts, and read back the page's HTML, cookies, a
 * password or a chosen certificate. It also fills the remember-me options and the legal text shown
 * on the page.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.WarpDriveAuthentication
{
    /// <summary>
    /// The sign-in web page as its view model drives it.
    /// </summary>
    public interface IWarpDriveAuthenticationWebView : IDisposable
    {
        string JsNativeCallFunction { get; }
        Task InitializeAsync(ProxySettings proxySettings, string appDataFolder, bool deleteAllCookies);
        void Navigate(Uri uri);
        Task<string> EvaluateJavaScriptAsync(string js);
        /// <summary>
        /// The password comes back as a SecureString rather than a plain string.
        /// </summary>
        Task<SecureString> RetrievePasswordAsync(string js);
        string GetOnBeforeUnloadScript();
        SecureString OnCollectUserNamePasswordReturned(string requestId, string encryptedPassword);
        Task<string> GetBrowserHtml();
        void SetRememberMeOnUi(bool adminEnabled, bool userEnabled);
        void SetLegalText(string text, bool isCoBranded, string legalTextViewer);
        void DeleteAllCookies();
        X509Certificate2 GetUserSelectedCertificate();
        Task<IEnumerable<Cookie>> GetCookies(Uri uri);
    }
}
