/*
 * Hosts the sign-in web page and answers the presenter's calls on it. The page loads hidden;
 * UncloakPage shows it, and AuthFailed hides it again with a message. Each navigation is checked
 * with the presenter. A client-certificate challenge is answered with the smart card service's
 * pick, which is kept so RetrieveSmartCardCert can return it later. Script results, the password
 * and page content are read through EvaluateJavaScriptAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using AppKit;
using CoreGraphics;
using Foundation;
using WebKit;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.Utils;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;
using WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase;

namespace WorkSpacesClient.macOS.UseCases.WarpDriveAuthenticationUseCase
{
    /// <summary>
    /// The sign-in page: the service's web page in a web view, which stays hidden until the
    /// presenter uncloaks it. When the page asks for a client certificate (a smart-card sign-in), the
    /// smart card service gives the user's pick, which answers the page and completes the sign-in.
    /// </summary>
    [Register("WarpDriveAuthenticationViewController")]
    public class WarpDriveAuthenticationViewController : BaseViewController<IWarpDriveAuthenticationPresenterInput>, IWarpDriveAuthenticationPresenterOutput, IWKNavigationDelegate
    {
        /// <summary>
        /// Set from outside through SetSmartCardService; while it is null, a certificate challenge
        /// is answered with no credential.
        /// </summary>
        private SmartCardService _smartCardService;
        /// <summary>
        /// Overwritten on each client-certificate challenge, and set to null when no certificate is
        /// picked.
        /// </summary>
        private X509Certificate2 _pageCertificate;
        private IDevice _device;

        public WKWebView WebView { get; private set; }
        public NSTextField ErrorLabel { get; private set; }
        public NSButton RememberMeCheckBox { get; private set; }
        public NSButton ChangeRegistrationCodeButton { get; private set; }

        public override void LoadView()
        {
            View = new NSView(new CGRect(0, 0, 360, 480));
            // Setting NavigationDelegate to this controller makes the web view call DecidePolicy
            // and DidReceiveAuthenticationChallenge here.
            WebView = new WKWebView { Frame = new CGRect(0, 80, 360, 400), Hidden = true, NavigationDelegate = this };
            View.AddSubview(WebView);
            ErrorLabel = UIHelper.CreateLabel(View, "", 60);
            RememberMeCheckBox = UIHelper.CreateButton(View, LocalizedStrings.KEEP_ME_LOGGED_IN, 40);
            RememberMeCheckBox.SetButtonType(NSButtonType.Switch);
            RememberMeCheckBox.Hidden = true;
            // The checkbox state is read when it is clicked; only On counts as true, and any other
            // state is sent as false.
            RememberMeCheckBox.Activated += async (sender, e) =>
                await Presenter.SetRememberMeFromUiAsync(RememberMeCheckBox.State == NSCellStateValue.On).ConfigureAwait(true);
            ChangeRegistrationCodeButton = UIHelper.CreateButton(View, LocalizedStrings.CHANGE_REGISTRATION_CODE, 0);
            ChangeRegistrationCodeButton.Activated += (sender, e) => Presenter.SelectRegistrationCode();
        }

        internal void SetSmartCardService(SmartCardService smartCardService)
        {
            _smartCardService = smartCardService;
        }

        internal void setDevice(IDevice device)
        {
            _device = device;
        }

        public string JSNativeCallFunction => "window.webkit.messageHandlers.nativeBridge.postMessage";

        /// <summary>
        /// Cookies are cleared only when the caller asks. The returned task is already complete
        /// because no step here waits.
        /// </summary>
        public Task InitializeAsync(bool deleteAllCookiesWhenInitialize)
        {
            _ = View;
            if (deleteAllCookiesWhenInitialize)
            {
                DeleteCookies();
            }
            return Task.CompletedTask;
        }

        public void LoadUrl(string url)
        {
            _ = View;
            Log.Debug("Loading sign-in page");
            WebView.LoadRequest(new NSUrlRequest(new NSUrl(url)));
        }

        /// <summary>
        /// The web view asks before each navigation: the address that completes the sign-in is not
        /// loaded but handed to the presenter, which signs in with it.
        /// </summary>
        [Export("webView:decidePolicyForNavigationAction:decisionHandler:")]
        public async void DecidePolicy(WKWebView webView, WKNavigationAction navigationAction, Action<WKNavigationActionPolicy> decisionHandler)
        {
            var uri = new Uri(navigationAction.Request.Url.AbsoluteString);
            // When the presenter does not stop on an address, the page loads normally and nothing
            // else happens.
            if (!Presenter.ShouldStopNavigating(uri))
            {
                decisionHandler(WKNavigationActionPolicy.Allow);
                return;
            }
            // The load is cancelled before the presenter is awaited, so the web view gets its
            // answer at once.
            decisionHandler(WKNavigationActionPolicy.Cancel);
            try
            {
                await Presenter.WebPageNavigating(uri).ConfigureAwait(true);
            }
            catch (Exception e)
            {
                Log.Debug("Exception on check url loaded: " + e.Message);
                // Any failure while the presenter handles the stopped address is logged and turned
                // into the browser-failure navigation, since an exception from an async void
                // method reaches no caller.
                Presenter.NavigateForBrowserFailure();
            }
        }

        [Export("webView:didReceiveAuthenticationChallenge:completionHandler:")]
        public void DidReceiveAuthenticationChallenge(WKWebView webView, NSUrlAuthenticationChallenge challenge, Action<NSUrlSessionAuthChallengeDisposition, NSUrlCredential> completionHandler)
        {
            // Every challenge other than a client-certificate request gets the system's default
            // handling.
            if (challenge.ProtectionSpace.AuthenticationMethod != NSUrlProtectionSpace.AuthenticationMethodClientCertificate)
            {
                completionHandler(NSUrlSessionAuthChallengeDisposition.PerformDefaultHandling, null);
                return;
            }
            // SelectCertificate can block here until the user picks in the certificate dialog,
            // which happens when more than one certificate has a private key.
            _pageCertificate = _smartCardService?.SelectCertificate();
            // UseCredential is sent in both cases, with a null credential when no certificate was
            // picked. A picked certificate is wrapped as an identity credential kept for the
            // session.
            completionHandler(NSUrlSessionAuthChallengeDisposition.UseCredential, _pageCertificate == null ? null :
                NSUrlCredential.FromIdentityCertificatesPersistance(Security.SecIdentity.Import(_pageCertificate), null, NSUrlCredentialPersistence.ForSession));
        }

        public async Task<string> EvaluateJavaScriptAsync(string js)
        {
            var result = await WebView.EvaluateJavaScriptAsync(js).ConfigureAwait(true);
            return result?.ToString();
        }

        public async Task<SecureString> RetrievePasswordAsync(string js)
        {
            // The script's text result is returned to the presenter as a SecureString.
            return StringUtils.ToSecureString(await EvaluateJavaScriptAsync(js).ConfigureAwait(true));
        }

        public Task<string> RetrievePageContentAsync() => EvaluateJavaScriptAsync(JavascriptInjector.RetrievePageContent);

        public void UncloakPage()
        {
            _ = View;
            WebView.Hidden = false;
        }

        public void AuthFailed(string errorMessage)
        {
            _ = View;
            WebView.Hidden = true;
            ErrorLabel.StringValue = errorMessage ?? "";
        }

        public void SetRememberMeOnUi(bool adminEnabled, bool userEnabled)
        {
            _ = View;
            // The admin setting decides whether the checkbox is shown, and the user setting
            // decides whether it is ticked.
            RememberMeCheckBox.Hidden = !adminEnabled;
            RememberMeCheckBox.State = userEnabled ? NSCellStateValue.On : NSCellStateValue.Off;
        }

        public void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets, ClientBrandingDto cobrandingDto, string legalTextViewer) { }

        /// <summary>
        /// Only each cookie's name and value are copied, and ToList takes a snapshot of the storage
        /// at the time of reading.
        /// </summary>
        public IEnumerable<Cookie> Cookies =>
            NSHttpCookieStorage.SharedStorage.Cookies.Select(cookie => new Cookie { Name = cookie.Name, Value = cookie.Value }).ToList();

        public void ShowTimeOutError()
        {
            Log.Warning("Time out during sign-in page load.");
            // When Presenter is null, the timeout is only logged.
            Presenter?.NavigateToPageLoadedTimeOutErrorPage();
        }

        public void LanguageChanged(object sender, EventArgs args)
        {
            RememberMeCheckBox.Title = LocalizedStrings.KEEP_ME_LOGGED_IN;
            ChangeRegistrationCodeButton.Title = LocalizedStrings.CHANGE_REGISTRATION_CODE;
        }

        /// <summary>
        /// This empties the same shared storage that Cookies reads, so afterwards Cookies returns
        /// an empty list until new cookies are set.
        /// </summary>
        public void DeleteCookies()
        {
            var storage = NSHttpCookieStorage.SharedStorage;
            foreach (var cookie in storage.Cookies)
            {
                storage.DeleteCookie(cookie);
            }
        }

        /// <summary>The certificate picked when the page asked for one; none for a password sign-in.</summary>
        public X509Certificate2 RetrieveSmartCardCert() => _pageCertificate;

        /// <summary>
        /// Logs the received proxy address and port; nothing here changes how the web view
        /// connects.
        /// </summary>
        public void SetProxy(ProxySettings proxySettings)
        {
            if (proxySettings != null)
            {
                Log.Info("received proxy address: {@address}:{@port}", proxySettings.ProxyAddress, proxySettings.ProxyPort);
            }
        }

        public void ShowConnectionAliasRegion(string regionName) { }
    }
}
