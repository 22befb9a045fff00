/*
 * Shows a login web page in a WebView and acts as the WarpDrive presenter's output. The presenter
 * drives page loads, JavaScript evaluation, cookie access and UI state. The page reports back
 * through the nativeBridge JavaScript object and the WebViewClient's navigation hooks.
 * OnViewCreated wires up the views, the client and the bridge, so it has to run before LoadUrl or
 * any script call. A spinner overlay covers the page until UncloakPage fades it out.
 * EvaluateJavaScriptAsync blocks a pool thread until the WebView returns a result, and Dispose
 * tears the WebView down.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.Util;
using LocalizedStrings = WorkSpacesClient.Common.Services.Localization.LocalizedStrings;

namespace WorkSpacesClient.Droid.UseCases.Authenticate.WarpDriveAuthentication
{
    public class WarpDriveAuthenticationFragment : BaseFragment
                                                      <IWarpDriveAuthenticationPresenterInput>
                                                 , IWarpDriveAuthenticationPresenterOutput
    {
        /// <summary>
        /// Holds the URL last passed to LoadUrl. Cookies and DeleteCookies read and clear cookies
        /// for this URL only, so they depend on LoadUrl having run first.
        /// </summary>
        private string _loginUrl;
        /// <summary>
        /// OnViewCreated registers the bridge object under this name, so page scripts reach it as
        /// window.nativeBridge. JSNativeCallFunction builds its call path from the same constant.
        /// </summary>
        private const string NATIVE_BRIDGE_NAME = "nativeBridge";
        private const int WEBVIEW_INDEX = 0;
        private const int ERROR_VIEW_INDEX = 1;
        private WebView WarpdriveWebview;
        private CheckBox RememberMeCheckbox;
        private TextView ChangeRegcodeLink;
        private TextView NeedHelpLink;
        private TextView LegalText;
        private ImageView LogoImageView;
        private LinearLayout TransitionView;
        private ImageView TransitionIcon;
        private TextView TransitionText;
        /// <summary>
        /// The object the WebView exposes to page JavaScript. It derives from Java.Lang.Object so
        /// the Android runtime can hold a reference to it.
        /// </summary>
        public class JavascriptInterface : Java.Lang.Object
        {
            private readonly IWarpDriveAuthenticationPresenterInput _presenter;
            public JavascriptInterface(IWarpDriveAuthenticationPresenterInput presenter)
            {
                _presenter = presenter;
            }

            /// <summary>
            /// The Android attribute makes the method callable from JavaScript, and Export creates
            /// the Java method under this exact name. Renaming postMessage therefore breaks calls
            /// made through JSNativeCallFunction.
            /// </summary>
            [JavascriptInterface]
            [Export]
            public void postMessage(string message)
            {
                // The WebView calls this on its own bridge thread, not the UI thread. When no
                // presenter was set at registration time, messages are dropped.
                _presenter?.HandleJSCallback(message);
            }
        }

        /// <summary>
        /// Sends the WebView's navigation events to the fragment's presenter and injects the
        /// XMLHttpRequest script after each page finishes loading.
        /// </summary>
        private class WarpDriveWebViewClient : WebViewClient
        {
            WarpDriveAuthenticationFragment _fragment;
            internal WarpDriveWebViewClient(WarpDriveAuthenticationFragment fragment)
            {
                _fragment = fragment;
            }

            /// <summary>
            /// The presenter sees each navigation before it loads. A navigation it rejects is
            /// stopped and not loaded, but WebPageNavigating is still reported; otherwise the base
            /// result decides whether the WebView loads it.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                // The Android Uri is turned into a System.Uri through its string form, because the
                // presenter works with System.Uri. A string that System.Uri cannot parse throws
                // here.
                var uri = new Uri(request.Url.ToString());
                var stopNavigating = false;
                if (_fragment.Presenter != null)
                {
                    stopNavigating = _fragment.Presenter.ShouldStopNavigating(uri);
                    if (stopNavigating)
                    {
                        _fragment.WarpdriveWebview.StopLoading();
                    }
                    _fragment.Presenter
                             .WebPageNavigating(uri);
                }
                // Returning true tells the WebView not to load the request. The base WebViewClient
                // returns false, so a URL that is not stopped loads normally.
                return stopNavigating || base.ShouldOverrideUrlLoading(view, request);
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view,
                                   url,
                                   favicon);
                // This reports the URL again, which also covers loads that never pass through
                // ShouldOverrideUrlLoading, such as LoadUrl calls. A navigation that passes
                // through both hooks reaches WebPageNavigating twice.
                _fragment.Presenter
                         .WebPageNavigating(new Uri(url.ToString()));
            }


            // Rewrites XMLHttpRequest calls whose arguments contain validateClientSso
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view,
                                    url);
                string js = @"(function(open) {
                var xhrOpenRequestUrl;
                //...overrides of the XHR open method is now encapsulated within a closure
                XMLHttpRequest.prototype.open = function(method, url, async, user, password) {
                    xhrOpenRequestUrl = url;
                    var i;
                    for(i = 0; i < arguments.length; i++) {
                        if ((typeof arguments[i] === 'string' || arguments[i] instanceof String ) && arguments[i].indexOf(""validateClientSso"") > -1) {
                            arguments[i] = ""https://""
                            break;
                        }
                    }
                   open.apply(this, arguments);
                };
            })(XMLHttpRequest.prototype.open)";
                // The script is injected after every finished page. It has no callback because it
                // returns no value that is needed.
                view.EvaluateJavascript(js,
                                        null);
            }
        }

        /// <summary>
        /// Adapts the WebView's Java value callback to a C# Action. The value arrives as the JSON
        /// text of the script's result, so strings come wrapped in double quotes.
        /// </summary>
        private class JsResult : Java.Lang.Object, IValueCallback
        {
            private Action<string> _callback;

            public JsResult(Action<string> callback)
            {
                _callback = callback;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                _callback?.Invoke(Convert.ToString(value));
            }
        }
        /// <summary>
        /// The getter is lazy and reads the CookieManager again on each enumeration. For example,
        /// the header "a=1; b=2" yields cookies a and b. Entries that do not split into exactly two
        /// parts are skipped, such as "c" or "d=x=y".
        /// </summary>
        public IEnumerable<Cookie> Cookies
        {
            get
            {
                var cookieManager = CookieManager.Instance;
                var cookie = cookieManager.GetCookie(_loginUrl);
                if (string.IsNullOrWhiteSpace(cookie))
                {
                    yield break;
                }

                var splitCookie = cookie.Split(";");
                foreach (var item in splitCookie)
                {
                    var cookieParts = item.Trim().Split("=");
                    if (cookieParts.Length == 2)
                    {
                        yield return new Cookie
                        {
                            Name = cookieParts[0],
                            Value = cookieParts[1]
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Each named cookie for the login URL is overwritten with an empty value. For example,
        /// "a=1; b=2" leads to SetCookie calls with "a=;" and "b=;". Entries that do not split into
        /// exactly two parts are left as they are.
        /// </summary>
        public void DeleteCookies()
        {
            var cookieManager = CookieManager.Instance;
            var cookie = cookieManager.GetCookie(_loginUrl);
            if (string.IsNullOrWhiteSpace(cookie))
            {
                return;
            }

            var splitCookie = cookie.Split(";");
            foreach (var item in splitCookie)
            {
                var cookieParts = item.Trim().Split("=");
                if (cookieParts.Length == 2)
                {
                    var name = cookieParts[0];
                    cookieManager.SetCookie(_loginUrl,
                                            name.Trim() + "=;");
                }
            }
        }

        /// <summary>
        /// Gives "nativeBridge.postMessage", the path page scripts call to reach
        /// JavascriptInterface.postMessage.
        /// </summary>
        public string JSNativeCallFunction => $"{NATIVE_BRIDGE_NAME}.postMessage";

        public Task InitializeAsync(bool deleteAllCookiesWhenInitialize) => Task.CompletedTask;

        /// <summary>
        /// The URL is stored before loading so the cookie members look up the same address. WebView
        /// calls must come from the UI thread, and this method does not post to it.
        /// </summary>
        public void LoadUrl(string url)
        {
            _loginUrl = url;
            Log.Debug($"loading url {url}");
            WarpdriveWebview.LoadUrl(url);
        }

        public void SetProxy(ProxySettings proxySettings)
        {
        }

        public async Task<string> RetrievePageContentAsync()
        {
            // ConfigureAwait(false) lets the continuation run off the caller's context. The text
            // has already been unquoted by EvaluateJavaScriptAsync.
            var result = await EvaluateJavaScriptAsync(JavascriptInjector.RetrievePageContent)
                                 .ConfigureAwait(false);
            return result;
        }

        public void EvaluateJavaScript(string js)
        {
            // The call is posted to the UI thread and its result is discarded.
            Activity.RunOnUiThread(() => WarpdriveWebview.EvaluateJavascript(js,
                                                                              null));
        }

        public async Task<string> EvaluateJavaScriptAsync(string js)
        {
            var jsResult = await Task.Run(() =>
            {
                AutoResetEvent waitEvent = new AutoResetEvent(false);
                string result = null;
                // The script has to run on the UI thread, and its result callback also arrives
                // there. The wait therefore happens on the pool thread started by Task.Run;
                // waiting on the UI thread would keep the callback from ever running.
                Activity.RunOnUiThread(() => WarpdriveWebview.EvaluateJavascript(js,
                                                                                 new JsResult(r =>
                                                                                              {
                                                                                                  result = r;
                                                                                                  waitEvent.Set();
                                                                                              })));
                // The pool thread stays blocked until the JsResult callback sets the event.
                waitEvent.WaitOne();
                if (!string.IsNullOrWhiteSpace(result))
                {
                    // Removes the JSON quotes from string results, for example "\"abc\"" becomes
                    // abc. Escape sequences inside the string stay as they are. A script with no
                    // value yields the text null, which passes this check and is returned as is.
                    return result.Trim('"');
                }
                return result;
            });
            return jsResult;
        }

        public async Task<SecureString> RetrievePasswordAsync(string js)
        {
            var result = await EvaluateJavaScriptAsync(js);
            var stringPassword = result;
            var securePassword = new SecureString();
            // Copies the evaluated text into the SecureString one character at a time; the plain
            // string returned by the script still exists alongside it.
            foreach (var c in stringPassword.ToCharArray())
            {
                securePassword.AppendChar(c);
            }
            return securePassword;
        }

        public void AuthFailed(string errorMessage)
        {
        }

        public void SetRememberMeOnUi(bool adminEnabled,
                                      bool userEnabled)
        {
            // The admin flag decides whether the checkbox is shown at all, and the user flag sets
            // its state. Gone also removes the checkbox from the layout.
            RememberMeCheckbox.Visibility = adminEnabled
                                                ? ViewStates.Visible
                                                : ViewStates.Gone;
            // Changing Checked raises CheckedChange, which sends the value back to the presenter
            // through SetRememberMeFromUiAsync.
            RememberMeCheckbox.Checked = userEnabled;
        }

        public void UncloakPage()
        {
            Log.Debug("Uncloaking warpdrive page");

            RemoveTransitionView();
        }

        private void RemoveTransitionView()
        {
            // View changes are posted to the UI thread, so callers may come from any thread.
            Activity.RunOnUiThread(() =>
            {
                TransitionIcon.ClearAnimation();
                // The spinner stops first, then the overlay fades to transparent. Only when the
                // fade ends is it set to Gone, so the page underneath no longer sits beneath it.
                TransitionView
                             .Animate()
                             .Alpha(AnimationUtils.ALPHA_TRANSPARENT)
                             .SetDuration(AnimationUtils.ANIMATION_DURATION)
                             .SetListener(new AnimationEndListener(() => { TransitionView.Visibility = ViewStates.Gone; }));
            });
        }

        public override View OnCreateView(LayoutInflater inflater,
                                          ViewGroup container,
                                          Bundle savedInstanceState)
        {
            // Passing false leaves attaching the view to the container to the fragment framework.
            return inflater.Inflate(Resource.Layout.Warpdrive_Layout,
                                    container,
                                    false);
        }

        public override void OnViewCreated(View view,
                                           Bundle savedInstanceState)
        {
            base.OnViewCreated(view,
                               savedInstanceState);
            Log.Debug("warpdrive fragment view created");
            TransitionView = view.FindViewById<LinearLayout>(Resource.Id.WarpdriveTransitionView);
            TransitionIcon = view.FindViewById<ImageView>(Resource.Id.WarpdriveTransition_spinner) as ImageView;
            TransitionIcon.SetLayerType(LayerType.Hardware, null);
            var anim = TransitionIcon.Animation;
            // The rotation starts only when the icon has no animation attached, so an existing one
            // is not replaced.
            if (anim == null)
            {
                TransitionIcon.StartAnimation(AnimationUtils.GetRotateAnimation());
            }

            TransitionText = view.FindViewById<TextView>(Resource.Id.Warpdrive_Text);
            TransitionText.Text = GetString(Resource.String.WarpdriveTransitionText);
            WarpdriveWebview = view.FindViewById<WebView>(Resource.Id.WarpDriveWebView);
            WarpdriveWebview.SetBackgroundColor(Color.Transparent);
            WarpdriveWebview.SetLayerType(LayerType.Hardware, null);
            // The client and the bridge are registered before any LoadUrl, so events and script
            // messages from the first page already reach the presenter.
            WarpdriveWebview.SetWebViewClient(new WarpDriveWebViewClient(this));
            WarpdriveWebview.Settings.JavaScriptEnabled = true;
            // The presenter is captured now; if Presenter is set or replaced later, the bridge
            // keeps using this instance.
            WarpdriveWebview.AddJavascriptInterface(new JavascriptInterface(Presenter),
                                                    NATIVE_BRIDGE_NAME);
            LogoImageView = view.FindViewById<ImageView>(Resource.Id.LogoImageView);
            LegalText = view.FindViewById<TextView>(Resource.Id.LegalLinkText);
            RememberMeCheckbox = view.FindViewById<CheckBox>(Resource.Id.warpdrive_rememberme) as CheckBox;
            // The task from SetRememberMeFromUiAsync is not awaited, and this also fires when
            // SetRememberMeOnUi changes the state.
            RememberMeCheckbox.CheckedChange +=
                (sender,
                 args) =>
                { Presenter.SetRememberMeFromUiAsync(args.IsChecked); };

            ChangeRegcodeLink = view.FindViewById<TextView>(Resource.Id.warpdrive_changekey);
            // LinkMovementMethod lets links inside the text respond to taps, and the Click handler
            // asks the presenter to choose a registration code.
            ChangeRegcodeLink.MovementMethod = LinkMovementMethod.Instance;
            ChangeRegcodeLink.Click += async (a,
                                              b) => Presenter.SelectRegistrationCode();
        }

        /// <summary>
        /// Branding from the client config wins. Without it, platform assets are used, but only
        /// when they are marked co-branded. The banner text is read only for the en_US key; if that
        /// key is missing, the default legal text is kept.
        /// </summary>
        public void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets,
                                        ClientBrandingDto cobrandingDto,
                                        string legalTextViewer)
        {
            if (cobrandingDto == null)
            {
                if (platformWsAssets != null &&
                    platformWsAssets.IsCoBranded)
                {
                    CoBrandingUtils.SetLogo(LogoImageView,
                                            platformWsAssets);
                    LegalText.TextFormatted = Html.FromHtml(platformWsAssets.BannerDescription, FromHtmlOptions.ModeLegacy);
                    LegalText.MovementMethod = LinkMovementMethod.Instance;
                }
            }
            else
            {
                var bannerDescription = LocalizedStrings.DEFAULT_LEGAL_DESCRIPTION;
                // When the config has no Android section, neither the logo nor the legal text is
                // changed.
                if (cobrandingDto.DeviceTypeAndroid != null)
                {
                    CoBrandingUtils.SetLogo(LogoImageView,
                                            cobrandingDto);
                    if (cobrandingDto.DeviceTypeAndroid.LoginMessage != null &&
                        cobrandingDto.DeviceTypeAndroid.LoginMessage.TryGetValue("en_US",
                                                                                 out var loginMessage))
                    {
                        bannerDescription = loginMessage;
                    }

                    // The banner text is parsed as legacy-mode HTML, and LinkMovementMethod makes
                    // the links in it tappable.
                    LegalText.TextFormatted = Html.FromHtml(bannerDescription, FromHtmlOptions.ModeLegacy);
                    LegalText.MovementMethod = LinkMovementMethod.Instance;
                }
            }
        }

        public void ShowTimeOutError()
        {
            if (Presenter != null)
            {
                // The navigation runs on the UI thread; when there is no presenter, nothing
                // happens.
                Activity.RunOnUiThread(() =>
                {
                    Presenter.NavigateToPageLoadedTimeOutErrorPage();
                });
            }
        }

        public void LanguageChanged(object sender,
                                    EventArgs args)
        {
            // Both texts are reloaded from resources so they follow the current locale. The
            // signature matches EventHandler, so the method can be subscribed to an event
            // directly.
            RememberMeCheckbox.Text = GetString(Resource.String.warpdrive_rememberme);
            ChangeRegcodeLink.Text = GetString(Resource.String.warpdrive_changekey);
        }

        public X509Certificate2 RetrieveSmartCardCert()
        {
            return null;
        }

        public override void Dispose()
        {
            base.Dispose();
            // The WebView is cleared, including its disk cache, and pointed at about:blank to end
            // the current page. It is then paused and emptied. Destroy comes last because the
            // WebView cannot be used after it.
            if (WarpdriveWebview != null)
            {
                WarpdriveWebview.ClearHistory();
                WarpdriveWebview.ClearCache(true);
                WarpdriveWebview.LoadUrl("about:blank");
                WarpdriveWebview.OnPause();
                WarpdriveWebview.RemoveAllViews();
                WarpdriveWebview.Destroy();
            }
        }

        public void ShowConnectionAliasRegion(string regionName)
        {
        }
    }
}
