/*
 * Defines what the authentication logic needs from the UI that hosts the web sign-in page:
 * initializing and loading the page, running scripts and reading results, cookies, a password or a
 * smart card certificate, and reporting failures, timeouts, branding, proxy and region. The last
 * three members have default bodies, so an implementation can leave them out and still compile.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication
{
    public interface IWarpDriveAuthenticationPresenterOutput : IPresenterOutputBase, IDisposable
    {
        Task InitializeAsync(bool deleteAllCookiesWhenInitialize);

        void LoadUrl(string url);

        Task<string> EvaluateJavaScriptAsync(string js);

        Task<SecureString> RetrievePasswordAsync(string js);

        Task<string> RetrievePageContentAsync();

        void UncloakPage();

        void AuthFailed(string errorMessage);

        void SetRememberMeOnUi(bool adminEnabled, bool userEnabled);

        void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets, ClientBrandingDto cobrandingDto, string legalTextViewer);

        string JSNativeCallFunction { get; }

        IEnumerable<Cookie> Cookies { get; }

        void ShowTimeOutError();

        void LanguageChanged(object sender, System.EventArgs args);

        void DeleteCookies();

        X509Certificate2 RetrieveSmartCardCert();

        void SetProxy(ProxySettings proxySettings);

        void ShowConnectionAliasRegion(string regionName);

        /// <summary>
        /// The default body returns an empty script, so a presenter that does not override it has
        /// nothing to run before the page unloads.
        /// </summary>
        public string GetOnBeforeUnloadScript()
        {
            return "";
        }

        /// <summary>
        /// The default body returns null for any request, so a presenter that does not override it
        /// yields no password.
        /// </summary>
        public SecureString OnCollectUserNamePasswordReturned(string requestId, string encryptedPassword)
        {
            return null;
        }

        /// <summary>
        /// The default body does nothing, so the update banner is only shown or hidden by
        /// implementations that override it.
        /// </summary>
        public void SetClientUpdateBannerVisibility(bool isBannerVisible)
        {
        }
    }
}
