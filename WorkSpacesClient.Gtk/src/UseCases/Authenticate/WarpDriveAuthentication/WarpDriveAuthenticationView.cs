/*
 * Shows a GTK sign-in page for the WarpDrive flow without an embedded browser. It displays a URL
 * for the user to open in an external browser, then collects a pasted URL, username and password
 * and hands them to the presenter. The web-view members of the presenter output interface are
 * answered from these widgets: script evaluation and password retrieval read the entries, and page
 * content is a fixed marker string. Cookie, proxy, branding and certificate members do nothing or
 * return empty values. Widgets are bound by the Glade builder, so field names must match object
 * ids in the layout file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Gtk;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication
{
    public class WarpDriveAuthenticationView : GtkViewBase<IWarpDriveAuthenticationPresenterInput>, IWarpDriveAuthenticationPresenterOutput
    {
        [Builder.ObjectAttribute]
        private Label _showUrlLabel;
        [Builder.ObjectAttribute]
        private Label _errorLabel;
        [Builder.ObjectAttribute]
        private Entry _completedUrlEntry;
        [Builder.ObjectAttribute]
        private Entry _usernameEntry;
        [Builder.ObjectAttribute]
        private Entry _passwordEntry;
        [Builder.ObjectAttribute]
        private Button _submitCompletedUrl;
        [Builder.ObjectAttribute]
        private LinkButton _linkButton;
        [Builder.ObjectAttribute]
        private CheckButton _keepMeLoggedIn;
        [Builder.ObjectAttribute] private Button _register;

        private const string _themeTagName = "css_theme";
        private const string _loginButtonTagName = "wdc_login_button";

        public string CompletedUrlText
        {
            get => _completedUrlEntry.Text;
            set => _completedUrlEntry.Text = value;
        }

        public string UsernameText
        {
            get => _usernameEntry.Text;
            set => _usernameEntry.Text = value;
        }

        public string PasswordText
        {
            get => _passwordEntry.Text;
            set => _passwordEntry.Text = value;
        }

        public WarpDriveAuthenticationView() : this(new Builder("WarpDriveAuthenticationView.glade"))
        {
        }

        /// <summary>
        /// Autoconnect fills the Builder.Object fields, so it must run before any widget is touched
        /// below. The button captions are set through their child labels, which expects each
        /// button's child to be a Label.
        /// </summary>
        private WarpDriveAuthenticationView(Builder builder) : base(builder.GetObject("WarpDriveAuthenticationView").Handle)
        {
            builder.Autoconnect(this);

            _showUrlLabel.Text = "";

            (_submitCompletedUrl.Child as Label).Text = "Submit Url";
            (_linkButton.Child as Label).Text = "Show URL in Browser";
            _keepMeLoggedIn.Label = "Keep Me Logged In";

            _submitCompletedUrl.Clicked += SubmitUrl;
            // Setting Active from code, as SetRememberMeOnUi does, also raises Toggled and so
            // reaches the presenter.
            _keepMeLoggedIn.Toggled += KeepMeLoggedInToggled;
            _register.Clicked += (object sender, EventArgs args) => Presenter.SelectRegistrationCode();
        }

        private async void KeepMeLoggedInToggled(object sender, EventArgs e)
        {
            await Presenter.SetRememberMeFromUiAsync(_keepMeLoggedIn.Active);
        }

        private async void SubmitUrl(object sender, EventArgs e)
        {
            try
            {
                // The Uri constructor throws for empty or relative text, and that error, like any
                // presenter failure, lands in the catch below.
                var url = new Uri(CompletedUrlText);
                await Presenter.WebPageNavigating(url);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // The full exception text, including its stack trace, is shown to the user in the
                // error label.
                AuthFailed($"WebPageNavigating exception: {ex}");
            }
        }

        public Task InitializeAsync(bool deleteAllCookiesWhenInitialize)
        {
            // no InitializeAsync() function exists for GTK version
            return Task.CompletedTask;
        }

        /// <summary>
        /// The URL becomes both the visible label text and the link button's target, which opens it
        /// in the browser.
        /// </summary>
        public void LoadUrl(string? url)
        {
            _showUrlLabel.Text = url;
            _linkButton.Uri = url;
        }
        public void SetProxy(ProxySettings? proxySettings)
        {
            //WarpDrive is not used on Linux, so we don't have to implement this.
        }

        public void EvaluateJavaScript(string js)
        {
        }

        public Task<string> EvaluateJavaScriptAsync(string js)
        {
            // The script text is matched by substring to decide which field the presenter is
            // reading, and any other script yields an empty string.
            if (js.Contains("'wdc_username').value"))
            {
                return Task.FromResult(UsernameText);
            }

            if (js.Contains("'wdc_password').value"))
            {
                return Task.FromResult(PasswordText);
            }

            return Task.FromResult("");
        }

        public Task<string> RetrievePageContentAsync()
        {
            // Returns both tag names joined, so a check for either marker in the page content
            // succeeds.
            return Task.FromResult($"{_themeTagName}{_loginButtonTagName}");
        }

        public void UncloakPage()
        {
        }

        public Task<System.Security.SecureString> RetrievePasswordAsync(string js)
        {
            return Task.FromResult(StringUtils.ToSecureString(_passwordEntry.Text));
        }

        public void ShowConnectionAliasRegion(string regionName)
        {
        }

        public void AuthFailed(string errorMessage)
        {
            _errorLabel.Text = errorMessage;
        }

        /// <summary>
        /// The checkbox is shown only when the admin setting allows it. A user preference can check
        /// it but never unchecks it.
        /// </summary>
        public void SetRememberMeOnUi(bool adminEnabled, bool userEnabled)
        {
            _keepMeLoggedIn.Visible = adminEnabled;

            if (userEnabled)
            {
                _keepMeLoggedIn.Active = true;
            }
        }

        public void SetCobrandingAssets(PlatformWsAssetsDto? platformWsAssets, ClientBrandingDto? cobrandingDto, string? legalTextViewer)
        {
            // Not used in Linux
        }

        /// <summary>
        /// Always empty, so the presenter sees no cookies from this view.
        /// </summary>
        public IEnumerable<Cookie> Cookies => Enumerable.Empty<Cookie>();

        public void ShowTimeOutError()
        {
            // required to run at main GUI thread event loop, since Presenter tampers with UI components
            Application.Invoke(delegate
            {
                Presenter.NavigateToPageLoadedTimeOutErrorPage();
            });
        }

        public void LanguageChanged(object sender, EventArgs args)
        {
            // Not used in Linux
        }

        public void DeleteCookies()
        {
            // Not used in Linux
        }

        public X509Certificate2 RetrieveSmartCardCert()
        {
            // Not used in Linux
            return default;
        }

        public string JSNativeCallFunction => "";
    }
}
