using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Controls;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Windows.UI.WebControl;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.WarpDriveAuthentication
{
    /// <summary>
    /// The sign-in page: the service's sign-in form in a WebView2, with its legal text and the
    /// remember-me choice. Navigations and script messages go to the view model.
    /// </summary>
    public class WarpDriveAuthenticationWebView : UserControl, IWarpDriveAuthenticationWebView
    {
        private readonly ExtendedWebView2 _webView = new ExtendedWebView2();
        private readonly TextBlock _legalText = new TextBlock { TextWrapping = System.Windows.TextWrapping.Wrap };
        private readonly CheckBox _rememberMe = new CheckBox();

        public WarpDriveAuthenticationWebView()
        {
            var panel = new DockPanel();
            DockPanel.SetDock(_legalText, Dock.Bottom);
            DockPanel.SetDock(_rememberMe, Dock.Bottom);
            panel.Children.Add(_legalText);
            panel.Children.Add(_rememberMe);
            panel.Children.Add(_webView);
            Content = panel;
            _rememberMe.Click += async (sender, args) => await (ViewModel?.SetRememberMeFromUiAsync(_rememberMe.IsChecked == true) ?? Task.CompletedTask).ConfigureAwait(true);
            DataContextChanged += (sender, args) => (args.NewValue as WarpDriveAuthenticationWebViewModel)?.SetView(this);
            _webView.CoreWebView2InitializationCompleted += (sender, args) =>
            {
                if (!args.IsSuccess)
                {
                    return;
                }
                _webView.CoreWebView2.NavigationStarting += (s, e) => ViewModel?.WebPageNavigating(e.Uri, e);
                _webView.CoreWebView2.NavigationCompleted += async (s, e) => await (ViewModel?.PageLoadedAsync() ?? Task.CompletedTask).ConfigureAwait(true);
                _webView.CoreWebView2.WebMessageReceived += (s, e) => ViewModel?.JavaScriptMessageReceived(e.TryGetWebMessageAsString());
            };
        }

        private WarpDriveAuthenticationWebViewModel ViewModel => DataContext as WarpDriveAuthenticationWebViewModel;

        public string JsNativeCallFunction => "window.chrome.webview.postMessage";

        public async Task InitializeAsync(ProxySettings proxySettings, string appDataFolder, bool deleteAllCookies)
        {
            await _webView.InitializeAsync(proxySettings, appDataFolder).ConfigureAwait(true);
            if (deleteAllCookies)
            {
                DeleteAllCookies();
            }
        }

        public void Navigate(Uri uri)
        {
            _webView.CoreWebView2?.Navigate(uri.ToString());
        }

        public Task<string> EvaluateJavaScriptAsync(string js)
        {
            return _webView.CoreWebView2?.ExecuteScriptAsync(js) ?? Task.FromResult(string.Empty);
        }

        public async Task<SecureString> RetrievePasswordAsync(string js)
        {
            var result = await EvaluateJavaScriptAsync(js).ConfigureAwait(true);
            var password = new SecureString();
            foreach (var c in JsonSerializer.Deserialize<string>(string.IsNullOrEmpty(result) ? "\"\"" : result) ?? string.Empty)
            {
                password.AppendChar(c);
            }
            password.MakeReadOnly();
            return password;
        }

        /// <summary>
        /// The page gets no unload script and posts no encrypted password: the presenter then
        /// reads the form itself.
        /// </summary>
        public string GetOnBeforeUnloadScript() => string.Empty;

        public SecureString OnCollectUserNamePasswordReturned(string requestId, string encryptedPassword) => null;

        public async Task<string> GetBrowserHtml()
        {
            var html = await EvaluateJavaScriptAsync("document.documentElement.outerHTML").ConfigureAwait(true);
            return string.IsNullOrEmpty(html) ? string.Empty : JsonSerializer.Deserialize<string>(html);
        }

        public void SetRememberMeOnUi(bool adminEnabled, bool userEnabled)
        {
            Dispatcher.Invoke(() =>
            {
                _rememberMe.Visibility = adminEnabled ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                _rememberMe.IsChecked = userEnabled;
                _rememberMe.Content = ViewModel?.RememberMeText;
            });
        }

        public void SetLegalText(string text, bool isCoBranded, string legalTextViewer)
        {
            Dispatcher.Invoke(() => _legalText.Text = text);
        }

        public void DeleteAllCookies()
        {
            _webView.CoreWebView2?.CookieManager.DeleteAllCookies();
        }

        /// <summary>
        /// The first certificate with a private key in the user's personal store, or null.
        /// </summary>
        public X509Certificate2 GetUserSelectedCertificate()
        {
            using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            return store.Certificates.FirstOrDefault(certificate => certificate.HasPrivateKey);
        }

        public async Task<IEnumerable<Cookie>> GetCookies(Uri uri)
        {
            if (_webView.CoreWebView2 == null)
            {
                return Enumerable.Empty<Cookie>();
            }
            var cookies = await _webView.CoreWebView2.CookieManager.GetCookiesAsync(uri.ToString()).ConfigureAwait(true);
            return cookies.Select(cookie => cookie.ToSystemNetCookie()).ToList();
        }

        public void Dispose()
        {
            _webView.Dispose();
        }
    }
}
