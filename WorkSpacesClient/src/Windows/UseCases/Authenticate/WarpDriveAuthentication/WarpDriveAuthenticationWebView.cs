/*
 * Hosts the service's sign-in form in a WebView2 and connects it to
 * WarpDriveAuthenticationWebViewModel. The constructor builds the layout and waits: a new
 * DataContext gets this view through SetView, and a successful core initialization attaches the
 * navigation, load, script-message and certificate handlers. InitializeAsync must finish before
 * Navigate, script evaluation, cookie calls and the web handlers do anything; until then those
 * calls do nothing or return empty results. For the password, a key pair and request id made per
 * view are built into the unload script, and OnCollectUserNamePasswordReturned decrypts what the
 * page posts back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Controls;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.Utils;
using WorkSpacesClient.Windows.UI.WebControl;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.WarpDriveAuthentication
{
    /// <summary>
    /// The sign-in page: the service's sign-in form in a WebView2, with its legal text, the
    /// remember-me choice, the update banner and the way to change the registration code.
    /// Navigations and script messages go to the view model.
    /// </summary>
    public class WarpDriveAuthenticationWebView : UserControl, IWarpDriveAuthenticationWebView
    {
        /// <summary>
        /// Its CoreWebView2 stays null until InitializeAsync completes, which is why every use
        /// below goes through ?. or a null check.
        /// </summary>
        private readonly ExtendedWebView2 _webView = new ExtendedWebView2();
        private readonly TextBlock _legalText = new TextBlock { TextWrapping = System.Windows.TextWrapping.Wrap };
        private readonly CheckBox _rememberMe = new CheckBox();
        /// <summary>
        /// A 2048-bit key pair made per view: the public half is built into the unload script and
        /// the private half decrypts the posted password. Dispose releases it.
        /// </summary>
        private readonly RSA _passwordKey = RSA.Create(2048);
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so the id fits inside the script's
        /// quoted string.
        /// </summary>
        private readonly string _passwordRequestId = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Replaced on each certificate request; null until a request comes, and null again when
        /// the dialog is cancelled.
        /// </summary>
        private X509Certificate2 _selectedCertificate;

        public WarpDriveAuthenticationWebView()
        {
            var panel = new DockPanel();
            var banner = new StackPanel();
            // BooleanToVisibilityConverter collapses the banner while IsClientUpdateBannerVisible
            // is false, so it takes no space.
            banner.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(nameof(WarpDriveAuthenticationWebViewModel.IsClientUpdateBannerVisible)) { Converter = new BooleanToVisibilityConverter() });
            banner.Children.Add(Bound(new TextBlock(), TextBlock.TextProperty, nameof(WarpDriveAuthenticationWebViewModel.PrimaryLabel)));
            banner.Children.Add(Bound(new TextBlock(), TextBlock.TextProperty, nameof(WarpDriveAuthenticationWebViewModel.SecondaryLabel)));
            // The release-notes command is assigned from a static member of the view model, not
            // bound, so it does not follow DataContext changes.
            banner.Children.Add(Bound(new Button { Command = WarpDriveAuthenticationWebViewModel.OpenReleaseNotesCommand }, ContentProperty, nameof(WarpDriveAuthenticationWebViewModel.ReleaseNotesButtonText)));
            banner.Children.Add(Bound(new Button { Content = "X" }, Button.CommandProperty, nameof(WarpDriveAuthenticationWebViewModel.DismissBannerCommand)));
            var changeCode = Bound(Bound(new Button(), ContentProperty, nameof(WarpDriveAuthenticationWebViewModel.ChangeRegistrationCodeText)), Button.CommandProperty, nameof(WarpDriveAuthenticationWebViewModel.SelectRegistrationCodeCommand));
            // DockPanel docks children in the order they are added. Of the bottom-docked ones, the
            // change-code button comes first and sits lowest, with the legal text above it and
            // remember-me above that. The web view is added last and fills the space that remains.
            DockPanel.SetDock(banner, Dock.Top);
            DockPanel.SetDock(changeCode, Dock.Bottom);
            DockPanel.SetDock(_legalText, Dock.Bottom);
            DockPanel.SetDock(_rememberMe, Dock.Bottom);
            panel.Children.Add(banner);
            panel.Children.Add(changeCode);
            panel.Children.Add(_legalText);
            panel.Children.Add(_rememberMe);
            panel.Children.Add(_webView);
            Content = panel;
            // Click fires only on a user click, not when SetRememberMeOnUi sets IsChecked, so a
            // value pushed from the view model is not sent back. With no view model, a completed
            // task is awaited.
            _rememberMe.Click += async (sender, args) => await (ViewModel?.SetRememberMeFromUiAsync(_rememberMe.IsChecked == true) ?? Task.CompletedTask).ConfigureAwait(true);
            DataContextChanged += (sender, args) => (args.NewValue as WarpDriveAuthenticationWebViewModel)?.SetView(this);
            _webView.CoreWebView2InitializationCompleted += (sender, args) =>
            {
                // When initialization fails, no handlers are attached, so navigations and script
                // messages never reach the view model.
                if (!args.IsSuccess)
                {
                    return;
                }
                // The view model also gets the event args themselves, along with the target URI.
                _webView.CoreWebView2.NavigationStarting += (s, e) => ViewModel?.WebPageNavigating(e.Uri, e);
                _webView.CoreWebView2.NavigationCompleted += async (s, e) => await (ViewModel?.PageLoadedAsync() ?? Task.CompletedTask).ConfigureAwait(true);
                // The unload script posts a JSON.stringify result, so the message arrives as a
                // string.
                _webView.CoreWebView2.WebMessageReceived += (s, e) => ViewModel?.JavaScriptMessageReceived(e.TryGetWebMessageAsString());
                _webView.CoreWebView2.ClientCertificateRequested += (s, e) =>
                {
                    // The certificate dialog is shown synchronously inside the event. Its result
                    // is kept for GetUserSelectedCertificate.
                    _selectedCertificate = PickCertificate();
                    // Only a certificate that the server also accepts is offered, matched by
                    // thumbprint. If the dialog was cancelled or the pick is not in
                    // MutuallyTrustedCertificates, the selection is null. With Handled set,
                    // WebView2 takes this selection and shows no prompt of its own.
                    e.SelectedCertificate = e.MutuallyTrustedCertificates.FirstOrDefault(c => c.ToX509Certificate2().Thumbprint == _selectedCertificate?.Thumbprint);
                    e.Handled = true;
                };
            };
        }

        /// <summary>
        /// Returns the element it bound, so an element can be created and bound in one expression
        /// and the calls can be nested, as for the change-code button.
        /// </summary>
        private static T Bound<T>(T element, System.Windows.DependencyProperty property, string path) where T : System.Windows.FrameworkElement
        {
            element.SetBinding(property, path);
            return element;
        }

        /// <summary>
        /// Null until DataContext is a WarpDriveAuthenticationWebViewModel. Every callback uses ?.,
        /// so events that arrive earlier are dropped.
        /// </summary>
        private WarpDriveAuthenticationWebViewModel ViewModel => DataContext as WarpDriveAuthenticationWebViewModel;

        /// <summary>
        /// Page scripts call this to reach the host. WebView2 delivers what they post to
        /// WebMessageReceived.
        /// </summary>
        public string JsNativeCallFunction => "window.chrome.webview.postMessage";

        public async Task InitializeAsync(ProxySettings proxySettings, string appDataFolder, bool deleteAllCookies)
        {
            // Cookies can only be deleted once the core exists, so initialization has to come
            // first.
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
            // ExecuteScriptAsync returns the script's result JSON-encoded: the string abc comes
            // back as "abc" with its quotes. Before initialization the result is an empty string.
            return _webView.CoreWebView2?.ExecuteScriptAsync(js) ?? Task.FromResult(string.Empty);
        }

        public async Task<SecureString> RetrievePasswordAsync(string js)
        {
            var result = await EvaluateJavaScriptAsync(js).ConfigureAwait(true);
            // An empty result becomes the JSON empty string, and a JSON null deserializes to null,
            // which becomes "". The script must evaluate to a string or null, because other JSON
            // types do not deserialize to string.
            return (JsonSerializer.Deserialize<string>(string.IsNullOrEmpty(result) ? "\"\"" : result) ?? string.Empty).ToSecureString();
        }

        /// <summary>
        /// The page keeps the password field encrypted (RSA-OAEP) with this view's public key as it is
        /// typed, and posts the user name with it when it unloads (the sign-in form is sent), under this
        /// view's request id.
        /// </summary>
        public string GetOnBeforeUnloadScript() => $$"""
            (function () { var enc = '', req = '{{_passwordRequestId}}';
              var key = crypto.subtle.importKey('spki', Uint8Array.from(atob('{{Convert.ToBase64String(_passwordKey.ExportSubjectPublicKeyInfo())}}'), c => c.charCodeAt(0)), { name: 'RSA-OAEP', hash: 'SHA-256' }, false, ['encrypt']);
              document.addEventListener('input', function (e) { if (e.target.id !== 'wdc_password') return; var v = e.target.value;
                key.then(k => crypto.subtle.encrypt({ name: 'RSA-OAEP' }, k, new TextEncoder().encode(v))).then(c => { enc = btoa(String.fromCharCode.apply(null, new Uint8Array(c))); }); }, true);
              window.addEventListener('beforeunload', function () { var u = document.getElementById('wdc_username');
                callNative(JSON.stringify({ action: 'COLLECT_USERNAME_PASSWORD', request: req, data: JSON.stringify({ username: encodeURIComponent(u ? u.value : ''), password: enc }) })); });
            })();
            """;

        /// <summary>
        /// The password the page posted for this view's request, decrypted; null for another request or none.
        /// </summary>
        public SecureString OnCollectUserNamePasswordReturned(string requestId, string encryptedPassword)
        {
            // Rejects a payload carrying another view's request id. It also rejects an empty
            // payload, which is what the script sends when nothing was typed into the password
            // field.
            if (requestId != _passwordRequestId || string.IsNullOrEmpty(encryptedPassword))
            {
                return null;
            }
            // OAEP with SHA-256 matches the script's RSA-OAEP with SHA-256 hash. Input that is not
            // base64 or was not encrypted with this key throws here.
            var plain = _passwordKey.Decrypt(Convert.FromBase64String(encryptedPassword), RSAEncryptionPadding.OaepSHA256);
            var password = Encoding.UTF8.GetString(plain).ToSecureString();
            // Zeroes the decrypted bytes once the SecureString holds the password.
            Array.Clear(plain);
            return password;
        }

        public async Task<string> GetBrowserHtml()
        {
            var html = await EvaluateJavaScriptAsync("document.documentElement.outerHTML").ConfigureAwait(true);
            // outerHTML also comes back JSON-encoded, so it is deserialized into plain HTML.
            return string.IsNullOrEmpty(html) ? string.Empty : JsonSerializer.Deserialize<string>(html);
        }

        public void SetRememberMeOnUi(bool adminEnabled, bool userEnabled)
        {
            // Dispatcher.Invoke lets the presenter call this from any thread. The admin setting
            // decides whether the box is shown at all, and the user's choice sets its tick.
            Dispatcher.Invoke(() =>
            {
                _rememberMe.Visibility = adminEnabled ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                _rememberMe.IsChecked = userEnabled;
                _rememberMe.Content = ViewModel?.RememberMeText;
            });
        }

        public void SetLegalText(string text, bool isCoBranded, string legalTextViewer)
        {
            // Runs on the UI thread, because the caller may be on another one.
            Dispatcher.Invoke(() => _legalText.Text = text);
        }

        public void DeleteAllCookies()
        {
            // Does nothing before initialization. InitializeAsync calls it once the core exists.
            _webView.CoreWebView2?.CookieManager.DeleteAllCookies();
        }

        /// <summary>The certificate picked when the page asked for one; none for a password sign-in.</summary>
        public X509Certificate2 GetUserSelectedCertificate() => _selectedCertificate;

        /// <summary>
        /// The certificate the user picks from the personal store in Windows' certificate dialog, or
        /// null when the dialog is cancelled.
        /// </summary>
        private X509Certificate2 PickCertificate()
        {
            using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // The owner window's handle is read on the UI thread and used as the dialog's parent.
            var window = Dispatcher.Invoke(() => new System.Windows.Interop.WindowInteropHelper(System.Windows.Window.GetWindow(this)).Handle);
            // Null title and text leave the dialog's defaults, and the zeros add no column or flag
            // options. A zero return means the user cancelled.
            var context = CryptUIDlgSelectCertificateFromStore(store.StoreHandle, window, null, null, 0, 0, IntPtr.Zero);
            if (context == IntPtr.Zero)
            {
                return null;
            }
            var certificate = new X509Certificate2(context);
            // The native context returned by the dialog is released once the managed certificate
            // has been created from it.
            CertFreeCertificateContext(context);
            return certificate;
        }

        /// <summary>
        /// Windows' own certificate picker dialog.
        /// </summary>
        [DllImport("cryptui.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CryptUIDlgSelectCertificateFromStore(IntPtr certStore, IntPtr parent, string title, string displayString, uint dontUseColumn, uint flags, IntPtr reserved);

        [DllImport("crypt32.dll")]
        private static extern bool CertFreeCertificateContext(IntPtr context);

        public async Task<IEnumerable<Cookie>> GetCookies(Uri uri)
        {
            if (_webView.CoreWebView2 == null)
            {
                // Returns an empty sequence instead of null, so callers can enumerate without a
                // check.
                return Enumerable.Empty<Cookie>();
            }
            var cookies = await _webView.CoreWebView2.CookieManager.GetCookiesAsync(uri.ToString()).ConfigureAwait(true);
            // Converts each WebView2 cookie to System.Net.Cookie; ToList runs the conversion now,
            // once.
            return cookies.Select(cookie => cookie.ToSystemNetCookie()).ToList();
        }

        public void Dispose()
        {
            // After this the key can no longer decrypt, so a password posted later cannot be read.
            _webView.Dispose();
            _passwordKey.Dispose();
        }
    }
}
