/*
 * Hosts the WarpDrive sign-in page in an embedded WebKit view and reports to the presenter.
 * Construction loads the Glade layout, adds the web view, hooks its signals and starts on the
 * loading page, then enables cookie persistence to a file in the app data folder. The presenter
 * drives LoadUrl, SetProxy, the JavaScript helpers and the page switches; the view watches every
 * resource load, and when a request reaches the sign-in completion prefix it stops loading, caches
 * the login page's cookies and hands the URL to the presenter. Branding logos and legal text are
 * downloaded, scaled and turned into Pango markup here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Gtk;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.Utils;
using Path = System.IO.Path;
using System.Security.Cryptography.X509Certificates;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication
{

    public class WarpDriveAuthenticationWebView :
        GtkViewBase<IWarpDriveAuthenticationPresenterInput>, IWarpDriveAuthenticationPresenterOutput
    {
        /// <summary>
        /// Builder.Object fields are filled by Autoconnect using each field's name as the Glade
        /// object id, so the names must match the layout file.
        /// </summary>
        [Builder.Object] private Image _topLogo;
        [Builder.Object] private Stack _contentStack;

        [Builder.Object] private Box _loadingPage;
        [Builder.Object] private Label _loadingLabel;

        [Builder.Object] private Box _webViewPage;
        [Builder.Object] private Box WebViewContainer;
        [Builder.Object] private CheckButton _keepMeLoggedIn;
        [Builder.Object] private LinkButton _ChangeRegCodeLink;

        [Builder.Object] private Box _errorPage;
        [Builder.Object] private Label _errorLabel;
        [Builder.Object] private Button _retryButton;
        [Builder.Object] private Label _legalText;

        private WebKitWebView _webKitWebView;

        /// <summary>
        /// Requested size of the embedded browser, in pixels.
        /// </summary>
        private const int WEB_BROWSER_WIDTH = 370;
        private const int WEB_BROWSER_HEIGHT = 341;
        private const string DEFAULT_COBRAND_MESSAGE = "Access your desktop anywhere, anytime, from any device";
        /// <summary>
        /// Captures the quoted href value of an anchor tag, lazily, up to the first closing quote.
        /// </summary>
        private const string Hrefpattern = "href=\\\"(.*?)\\\"";
        /// <summary>
        /// Matches any tag together with the whitespace around it, so removing all matches leaves
        /// only an anchor's visible text.
        /// </summary>
        private const string LinkItemPattern = "\\s*<.*?>\\s*";
        /// <summary>
        /// Captures one whole anchor element lazily, so two links in a row match separately instead
        /// of as one span.
        /// </summary>
        private const string matchPattern = @"(<a.*?>.*?</a>)";

        private readonly string DEFAULT_WS_LOGO_PATH =
            String.Concat(WorkSpacesClient.Gtk.Infrastructure.GtkDevice.AssetsDirectory,
                "workspaces-branded-logo-desktop@1x.png");

        /// <summary>
        /// Layout setup runs in the builder constructor first, so the web view and its context
        /// exist before persistence is enabled.
        /// </summary>
        public WarpDriveAuthenticationWebView() : this(new Builder("WarpDriveAuthenticationWebView.glade"))
        {
            // Enable cookies to be persisted.
            _webKitWebView.Context.CookieManager.EnablePersistenceOfCookies(CookieFilePath);
        }

        /// <summary>
        /// DeleteCookies removes this same path, so both rely on this single definition.
        /// </summary>
        private string CookieFilePath => System.IO.Path.Combine(Program.GetDevice().AppDataFolder, "Cookies.txt");

        private WarpDriveAuthenticationWebView(Builder builder) : base(builder.GetObject("WarpDriveAuthenticationView")
            .Handle)
        {
            // Must run first: it fills the Builder.Object fields, and WebViewContainer and the
            // other widgets used below would otherwise be null.
            builder.Autoconnect(this);

            _webKitWebView = new WebKitWebView();
            WebViewContainer.Add(_webKitWebView);
            _webKitWebView.SetSizeRequest(WEB_BROWSER_WIDTH, WEB_BROWSER_HEIGHT);
            _webKitWebView.SetWhiteBackgroundColor();
            _webKitWebView.LoadChangedEvent += WebKitWebViewOnLoadChangedEvent;
            _webKitWebView.ResourceLoadStartedEvent += WebKitWebViewOnResourceLoadStartedEvent;
            _webKitWebView.WebProcessTerminatedEvent += WebKitWebViewOnWebProcessTerminatedEvent;

            _keepMeLoggedIn.Toggled += (KeepMeLoggedInToggled);
            _ChangeRegCodeLink.Clicked += (ChangeRegCodeLinkClicked);
            // Starts on the loading page; UncloakPage or AuthFailed switches away from it later.
            _contentStack.VisibleChild = _loadingPage;
            _retryButton.Clicked += RetryButtonClicked;

            // Default set to WS Logo
            _topLogo.File = DEFAULT_WS_LOGO_PATH;

            Localize();
        }

        private void Localize()
        {
            _loadingLabel.Text = LocalizedStrings.LOADING_WEB_PAGE;
            _keepMeLoggedIn.Label = LocalizedStrings.KEEP_ME_LOGGED_IN;
            _ChangeRegCodeLink.Label = LocalizedStrings.CHANGE_REGISTRATION_CODE;
            _retryButton.Label = LocalizedStrings.RETRY;
        }

        async void KeepMeLoggedInToggled(object sender, EventArgs e)
        {
            // Nothing after the await touches widgets, so the continuation does not need to return
            // to the GTK thread.
            await Presenter.SetRememberMeFromUiAsync(_keepMeLoggedIn.Active).ConfigureAwait(false);
        }

        void ChangeRegCodeLinkClicked(object o, EventArgs eventArgs)
        {
            Presenter.SelectRegistrationCode();
        }

        private void RetryButtonClicked(object sender, EventArgs e)
        {
            Presenter.Retry();
        }

        private void WebKitWebViewOnLoadChangedEvent(object o, WebKitLoadChangedEventArgs args)
        {
            Log.Debug($"Url Loaded [{_webKitWebView.Url}] - event state = {args.Event}");
        }

        private async void WebKitWebViewOnResourceLoadStartedEvent(object o, ResourceLoadStartedEventArgs args)
        {
            Log.Debug("In Resource Load Started for uri " + args.UriRequest.Uri);

            // cancel the network request if we determine that we have encountered the web end url
            if (!args.UriRequest.Uri.StartsWith("https://signin-done.example")) return;

            var url = args.UriRequest.Uri;
            // Stops the page load once the completion URL is seen; cookies are then read for
            // _loginUrl, the address last passed to LoadUrl, not for the completion URL.
            _webKitWebView.StopLoading();
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the presenter call runs
                // where the handler started.
                _cachedCookies = await _webKitWebView.Context.CookieManager.GetCookies(_loginUrl).ConfigureAwait(true);
                var uri = new Uri(url);
                await Presenter.WebPageNavigating(uri);
            }
            catch (Exception e)
            {
                Log.Debug("Exception on check url loaded: " + e.Message);
                // Any failure in cookie retrieval, URI parsing or the presenter call is reported
                // through the browser-failure path.
                Presenter.NavigateForBrowserFailure();
            }
        }

        private void WebKitWebViewOnWebProcessTerminatedEvent(object o, WebProcessTerminatedEventArgs args)
        {
            Log.Debug($"WebKit Web Process died due to {args.Reason}");
            // A dead web process goes down the same browser-failure path as a failed completion.
            Presenter.NavigateForBrowserFailure();
        }

        public Task InitializeAsync(bool deleteAllCookiesWhenInitialize)
        {
            // Does no work, and the cookie-deletion flag is not read here.
            return Task.CompletedTask;
        }

        public void LoadUrl(string url)
        {
            // Remembered so the completion handler can fetch the cookies for this address.
            _loginUrl = url;
            _webKitWebView.Url = url;
        }

        public void SetProxy(ProxySettings proxySettings)
        {
            // Example: null settings give DEFAULT mode with a zero pointer, NoProxy gives NO_PROXY
            // with a zero pointer, SystemProxy gives DEFAULT with a zero pointer, and any other
            // type gives CUSTOM with settings built from address and port.
            var proxyMode = ParseProxyMode(proxySettings);
            var proxy = proxySettings == null
                ? IntPtr.Zero
                : ConstructProxy(proxySettings.ProxyType, proxySettings.ProxyAddress, proxySettings.ProxyPort);

            _webKitWebView.Context.SetProxy(proxyMode, proxy);
        }

        private static WebKitNetworkProxyMode ParseProxyMode(ProxySettings proxySettings)
        {
            var mode = WebKitNetworkProxyMode.WEBKIT_NETWORK_PROXY_MODE_DEFAULT;
            if (proxySettings == null)
            {
                Log.Debug("Received null proxySettings, OS level proxy will be used");
            }
            else if (proxySettings.ProxyType == ProxyType.SystemProxy)
            {
                Log.Debug("OS level proxy will be used");
            }
            else if (proxySettings.ProxyType == ProxyType.NoProxy)
            {
                Log.Debug("No proxy will be used");
                mode = WebKitNetworkProxyMode.WEBKIT_NETWORK_PROXY_MODE_NO_PROXY;
            }
            else
            {
                Log.Debug("Custom proxy will be used. Proxy Address: {0}, Proxy Port: {1}", proxySettings.ProxyAddress, proxySettings.ProxyPort);
                mode = WebKitNetworkProxyMode.WEBKIT_NETWORK_PROXY_MODE_CUSTOM;
            }

            return mode;
        }

        private nint ConstructProxy(ProxyType proxyType,string address, string port)
        {
            if (proxyType == ProxyType.NoProxy || proxyType == ProxyType.SystemProxy) return IntPtr.Zero;

            var proxyUri = "http://" + address + ":" + port;
            return WebKitNetworkProxySettings.ConstructProxy(proxyUri);
        }

        public void EvaluateJavaScript(string js)
        {
            // Blank or null scripts are rejected before anything is queued.
            if (string.IsNullOrWhiteSpace(js))
            {
                Log.Warning("Javascript to be evaluated is null or empty");
                return;
            }

            // Application.Invoke queues the lambda on the GTK main loop, where WebKit calls run;
            // failures there are only logged, and the caller gets no result.
            Application.Invoke((sender, args) =>
            {
                try
                {
                    _webKitWebView.ExecuteJavascript(js);
                }
                catch (Exception e)
                {
                    Log.Debug($"Failed to evaluate javascript due to exception: {e.Message}");
                }
            });
        }

        public async Task<string> EvaluateJavaScriptAsync(string js)
        {
            Task<string> tsk = null;
            Application.Invoke((sender, args) =>
            {
                tsk = _webKitWebView.ExecuteJavascriptWithResult(js);
            });

            // The task is created on the GTK thread, so this polls every 20 ms until the queued
            // lambda has assigned it, then awaits the script's result.
            while (tsk == null)
            {
                await Task.Delay(20);
            }

            return await tsk;
        }

        public async Task<string> RetrievePageContentAsync()
        {
            Task<string> tsk = null;
            Application.Invoke((sender, args) =>
            {
                tsk = _webKitWebView.ExecuteJavascriptWithResult(JavascriptInjector.RetrievePageContent);
            });

            // Same polling pattern as EvaluateJavaScriptAsync, running the injector's page-content
            // script.
            while (tsk == null)
            {
                await Task.Delay(20);
            }

            return await tsk;
        }

        public void UncloakPage()
        {
            // Switching pages touches widgets, so it is queued onto the GTK thread.
            Application.Invoke((sender, args) =>
            {
                _contentStack.VisibleChild = _webViewPage;
                _webKitWebView.Show();
            });
        }

        public async Task<System.Security.SecureString> RetrievePasswordAsync(string js)
        {
            // Unlike the other script helpers, this calls WebKit directly on the caller's thread
            // and converts the result to a SecureString.
            return StringUtils.ToSecureString(await _webKitWebView.ExecuteJavascriptWithResult(js));
        }

        /// <summary>
        /// Does nothing in this view.
        /// </summary>
        public void ShowConnectionAliasRegion(string regionName)
        {
        }

        public void AuthFailed(string errorMessage)
        {
            // Touches widgets directly, so callers must already be on the GTK thread.
            _errorLabel.Text = errorMessage;
            _contentStack.VisibleChild = _errorPage;
        }

        public void SetRememberMeOnUi(bool adminEnabled, bool userEnabled)
        {
            // The check box is shown only when the admin enables the feature, and the user's
            // choice is applied only then; when it is hidden, its Active state is left as it was.
            _keepMeLoggedIn.Visible = adminEnabled;
            if (adminEnabled)
            {
                _keepMeLoggedIn.Active = userEnabled;
            }
        }

        public void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets, ClientBrandingDto cobrandingDto, string legalTextViewer)
        {
            // Linux branding takes priority over platform assets; when neither is present, the
            // default logo and legal text are left unchanged.
            if (cobrandingDto?.DeviceTypeLinux != null)
            {
                Log.Debug("Getting Linux cobranding assets from customization service");

                // Not awaited: the logo downloads in the background while the text is set below.
                SetCobrandImageAsync(cobrandingDto.DeviceTypeLinux.LogoUrl);

                string message = null;
                // Only the en_US message is used; a missing dictionary or key leaves message null,
                // which selects the default text.
                cobrandingDto.DeviceTypeLinux.LoginMessage
                    ?.TryGetValue("en_US", out message);

                if (!string.IsNullOrWhiteSpace(message))
                {
                    _legalText.Markup = FormatLegalText(message);
                    _legalText.LineWrapMode = Pango.WrapMode.WordChar;
                }
                else
                {
                    _legalText.Markup = FormatLegalText(DEFAULT_COBRAND_MESSAGE);
                }

            }
            else  if (platformWsAssets != null)
            {
                Log.Debug("Falling back to old cobranding way");
                _topLogo.File = platformWsAssets.WorkSpaceBrandedUrlFullPath;
                _legalText.Markup = FormatLegalText(platformWsAssets.BannerDescription);
            }
            // Runs whichever branding branch was taken, including neither.
            _webKitWebView.RegisterScriptMessageHandler(Presenter);
        }

        /// <summary>
        /// Loads the logo from the URL and fits it inside 330x55, keeping its aspect ratio. For
        /// example 600x40 becomes 330x22.
        /// </summary>
        private async void SetCobrandImageAsync(string url)
        {
            // Any URI, download or image decoding error is logged, and the current logo is kept.
            try
            {
                using (var client = new HttpClient())
                {
                    var path = new Uri(url);
                    var bytes = await (await client.GetAsync(path)).Content.ReadAsByteArrayAsync();
                    var img = new Gdk.Pixbuf(bytes);
                    
                    bool requiresRescale = false;
                    
                    int maxwidth = 330;
                    int maxheight = 55;
                    
                    // A dimension within bounds becomes its own limit, so it contributes a ratio
                    // of 1 to the scale.
                    if (img.Width > maxwidth) 
                    {
                        maxwidth = 330;
                        requiresRescale = true;
                    }
                    else
                    {
                        maxwidth = img.Width;
                    }
                    
                    if (img.Height > maxheight)
                    {
                        maxheight = 55;
                        requiresRescale = true;
                    }
                    else
                    {
                        maxheight = img.Height;
                    }
                    
                    // Example: 200x110 gives scale min(200/200, 55/110) = 0.5, so the logo becomes
                    // 100x55.
                    if (requiresRescale == false)
                    {
                        // image is within its max size no resize required
                        _topLogo.Pixbuf = img;
                    }
                    else
                    {
                        // rescale
                        var scale = Math.Min((double)maxwidth / img.Width, (double)maxheight / img.Height);
                        // Math.Max keeps both sides at least 1 pixel; for example, 660x1 gives
                        // scale min(330/660, 1/1) = 0.5, so the size is 330x0, and the height is
                        // lifted to 1.
                        _topLogo.Pixbuf = new Gdk.Pixbuf(bytes, Math.Max(1, (int)(img.Width * scale)), Math.Max(1, (int)(img.Height * scale)));
                    }
                } 
            }
            catch (Exception)
            {
                Log.Error("Unable to get conbrand image");
            }
        }

        public void LanguageChanged(object sender, EventArgs args)
        {
            // Re-applies every label set in Localize.
            Localize();
        }

        public void DeleteCookies()
        {
            try
            {
                // Removes only the persisted file; File.Delete does not throw for a missing file,
                // and other failures are logged.
                File.Delete(CookieFilePath);
            }
            catch (Exception)
            {
                Log.Error("Unable to delete the WarpDrive Cookies");
            }
        }

        private string _loginUrl = string.Empty;
        /// <summary>
        /// Empty until a completion URL is reached; after that, holds the cookies read for the
        /// login URL.
        /// </summary>
        private IEnumerable<Cookie> _cachedCookies = Enumerable.Empty<Cookie>();

        public IEnumerable<Cookie> Cookies => _cachedCookies;

        public string JSNativeCallFunction
        {
            // The page calls this function to send messages to native code through WebKit's
            // message handler bridge.
            get { return "window.webkit.messageHandlers.nativeBridge.postMessage"; }
        }

        /// <summary>
        /// Rebuilds each anchor as a Pango link and copies the text between anchors unchanged. For
        /// example, 'Read &lt;a href="..."&gt;Terms&lt;/a&gt; now' becomes 'Read ', the rebuilt
        /// anchor, then ' now'.
        /// </summary>
        private string FormatLegalText(string legalText)
        {
            var r = new Regex(matchPattern, RegexOptions.IgnoreCase);
            var m = r.Match(legalText);
            var output = string.Empty;
            var lastIndex = 0;
            var matchedLink = string.Empty;
            while (m.Success)
            {
                // Copies the text between the previous match and this one.
                output += legalText.Substring(lastIndex, m.Index - lastIndex);
                matchedLink = m.Groups[1].Value;

                var link = getLinkFromHTML(matchedLink);
                var linkText = getLinkTextFromHTML(matchedLink);

                output += $"<a href=\"{link}\">{linkText}</a>";

                // The capture group spans the whole match, so this moves lastIndex just past the
                // anchor.
                lastIndex = m.Index + (matchedLink.Length);
                m = m.NextMatch();
            }

            // Appends whatever follows the last anchor, or the whole string when no anchor
            // matched.
            output += legalText.Substring(lastIndex);

            return output;
        }

        private string getLinkTextFromHTML(string htmlLinkTag)
        {
            // Strips every tag with its surrounding whitespace, then escapes the rest for markup;
            // for example, '<a href="u"> Terms </a>' becomes 'Terms'.
            return GLib.Markup.EscapeText(Regex.Replace(htmlLinkTag, LinkItemPattern, "", RegexOptions.Singleline));
        }

        private string getLinkFromHTML(string htmlLinkTag)
        {
            var output = string.Empty;
            // Takes the first href value; if it is missing, or is not an absolute URI that Uri
            // accepts, the link stays empty.
            var match = Regex.Match(htmlLinkTag, Hrefpattern, RegexOptions.Singleline);

            if (match.Success)
            {
                try
                {
                    output = new Uri(match.Groups[1].Value).ToString();
                    // Ampersands in query strings are escaped because Pango markup reads & as the
                    // start of an entity.
                    output = output.Replace("&", "&amp;");
                }
                catch (Exception)
                {
                    Log.Error($"Invalid URI: {htmlLinkTag}");
                }
            }

            return output;
        }

        public void ShowTimeOutError()
        {
            // The presenter call is queued onto the GTK thread.
            Application.Invoke((sender, args) =>
            {
                Presenter.NavigateToPageLoadedTimeOutErrorPage();
            });
        }

        public X509Certificate2 RetrieveSmartCardCert()
        {
            // Returns null; this view supplies no smart-card certificate.
            return null;
        }
    }
}
