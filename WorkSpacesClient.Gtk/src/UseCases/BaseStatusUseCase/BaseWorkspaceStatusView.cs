/*
 * Draws a shared status page for workspace use cases: a logo, title, message, username and
 * registration code labels, a large status area, and buttons and links that call the presenter.
 * The status area holds either an icon image or a spinner. Subclasses choose the presenter input
 * type and set OnCancel, and presenters drive the page through the output methods, which change
 * only label text, widget visibility and images. The logo is the default asset unless branding
 * data supplies a Linux logo URL or an existing co-branded file; a remote logo is fetched and
 * scaled down asynchronously.
 */
using Gdk;
using Gtk;
using System;
using System.IO;
using System.Net.Http;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.BaseStatusUseCase
{
    public class BaseWorkspaceStatusView<T> : GtkViewBase<T>, IBaseWorkspaceStatusPresenterOutput where T : class, IBaseWorkspaceStatusPresenterInput
    {
        protected static readonly string LOGO = GtkDevice.AssetsDirectory + "workspaces-branded-logo.svg";
        protected static readonly string SUCCESS_ICON = GtkDevice.AssetsDirectory + "icon/Success.svg";
        protected static readonly string ERROR_ICON = GtkDevice.AssetsDirectory + "icon/Error.svg";
        protected static readonly string NO_NETWORK_ICON = GtkDevice.AssetsDirectory + "icon/NoNetwork.svg";
        protected static readonly string DISCONNECTED_ICON = GtkDevice.AssetsDirectory + "icon/Disconnected.svg";
        /// <summary>
        /// Static, so the last co-branded path assigned by any instance is shared by all of them.
        /// </summary>
        private static string CO_BRANDED_LOGO = null;
        /// <summary>
        /// Sentinel passed to SetStatusIcon in place of a file path to show the spinner instead of
        /// an image.
        /// </summary>
        protected const string SPINNER = "SPINNER";

        [Builder.ObjectAttribute]
        protected global::Gtk.Label _titleLabel;

        [Builder.ObjectAttribute]
        protected global::Gtk.Label _messageLabel;

        [Builder.ObjectAttribute]
        protected global::Gtk.Label _usernameLabel;

        [Builder.ObjectAttribute]
        protected global::Gtk.Label _registrationCodeLabel;

        [Builder.ObjectAttribute]
        protected global::Gtk.Button _reconnectButton;
        [Builder.ObjectAttribute]
        protected global::Gtk.Button _cancelButton;
        [Builder.ObjectAttribute]
        protected global::Gtk.Button _contextActionButton;

        [Builder.ObjectAttribute]
        protected global::Gtk.LinkButton _backToLoginLink;

        [Builder.ObjectAttribute]
        protected global::Gtk.LinkButton _changeRegistrationLink;

        [Builder.ObjectAttribute]
        protected global::Gtk.Image _workspaceLogo;

        [Builder.ObjectAttribute]
        protected global::Gtk.Image _icon;

        [Builder.ObjectAttribute]
        protected global::Gtk.Box _container;

        /// <summary>
        /// Set by subclasses; a cancel click with no handler assigned does nothing because of the
        /// null-conditional call.
        /// </summary>
        protected Action OnCancel;

        private readonly GtkSpinner _spinner = new GtkSpinner();

        private const int LOGO_IMAGE_HEIGHT = 30;

        private const int STATUS_ICON_WIDTH = 160;
        private const int STATUS_ICON_HEIGHT = 160;

        public BaseWorkspaceStatusView() : this(new Builder("BaseWorkspaceStatusView.glade"))
        {
        }

        /// <summary>
        /// Labels are cleared and buttons and links hidden here, so the page starts with only the
        /// logo and spinner until the presenter calls the Set methods.
        /// </summary>
        private BaseWorkspaceStatusView(Builder builder) : base(builder.GetObject("BaseWorkspaceStatusView").Handle)
        {
            builder.Autoconnect(this);
            _cancelButton.Clicked += (sender, args) => OnCancel?.Invoke();
            _reconnectButton.Clicked += (sender, args) => Presenter.NavigateToReconnectUseCase();

            _backToLoginLink.HasTooltip = false;
            _backToLoginLink.Clicked += (o, args) => Presenter.NavigateToBeginPreSessionUseCase();

            _changeRegistrationLink.HasTooltip = false;
            _changeRegistrationLink.Clicked += (o, args) => Presenter.NavigateToRegistrationUseCase();

            // A width of -1 with aspect preservation loads the logo 30 pixels high at its own
            // proportions.
            var workSpacesLogo = new Pixbuf(LOGO, -1, LOGO_IMAGE_HEIGHT, true);
            _workspaceLogo.Pixbuf = workSpacesLogo;

            SetStatusIcon(SUCCESS_ICON);

            _titleLabel.Text = string.Empty;
            _messageLabel.Text = string.Empty;
            _usernameLabel.Text = string.Empty;
            _registrationCodeLabel.Text = string.Empty;

            ((Label)_cancelButton.Child).Text = LocalizedStrings.CANCEL_BUTTON;
            ((Label)_reconnectButton.Child).Text = LocalizedStrings.RECONNECT;
            ((Label)_backToLoginLink.Child).Text = LocalizedStrings.BACK_TO_LOGIN_PAGE;
            ((Label)_changeRegistrationLink.Child).Text = LocalizedStrings.CHANGE_REGISTRATION_CODE;

            CreateSpinner();
            // CreateSpinner must run first so the spinner copies the icon's size, margins and
            // alignment. It is then packed into the icon's container, padded by the icon's end
            // margin, to stand in for the icon.
            _container.PackEnd(_spinner, false, false, (uint)_icon.MarginEnd);
            SetStatusIcon(SPINNER);

            HideActionButtonsAndLinks();
        }

        private void CreateSpinner()
        {
            _spinner.SetSizeRequest(STATUS_ICON_WIDTH, STATUS_ICON_HEIGHT);
            _spinner.Opacity = _icon.Opacity;
            _spinner.MarginTop = _icon.MarginTop;
            _spinner.Expand = _icon.Expand;
            _spinner.Valign = _icon.Valign;
            _spinner.Halign = _icon.Halign;
        }

        /// <summary>
        /// Sets the message and the error icon but leaves button visibility unchanged, the same as
        /// ShowErrorWithoutRetry.
        /// </summary>
        public void ShowErrorWithRetry(string localizedMessage)
        {
            SetMessage(localizedMessage);
            SetStatusIcon(ERROR_ICON);
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            SetMessage(localizedMessage);
            SetStatusIcon(ERROR_ICON);

        }

        public void SetMessage(string message)
        {
            _messageLabel.Text = message;
        }

        public void SetTitle(string title)
        {
            _titleLabel.Text = title;
        }

        public void ShowErrorIcon()
        {
            SetStatusIcon(ERROR_ICON);
        }

        /// <summary>
        /// Fills both identity labels and switches the status area to the spinner.
        /// </summary>
        public void StartProgressBar(string username, string registrationcode)
        {
            SetUsername(username);
            SetRegistrationCode(registrationcode);
            SetStatusIcon(SPINNER);
        }

        public void SetUsername(string username)
        {
            _usernameLabel.Text = username;
        }

        public void SetRegistrationCode(string registrationCode)
        {
            _registrationCodeLabel.Text = registrationCode;
        }

        /// <summary>
        /// Shows reconnect in place of cancel. The localized text goes to the widget's Name, not
        /// its caption, which the constructor already set.
        /// </summary>
        public void SetReconnectButton()
        {
            _cancelButton.Visible = false;
            _reconnectButton.Visible = true;
            _reconnectButton.Name = LocalizedStrings.RECONNECT;
        }

        public void SetChangeRegistrationLink()
        {
            _changeRegistrationLink.Visible = true;
        }

        public void SetLoginLink()
        {
            _backToLoginLink.Visible = true;
        }

        public void SetCancelButton()
        {
            _reconnectButton.Visible = false;
            _cancelButton.Visible = true;
        }

        /// <summary>
        /// Hides both buttons and both links, leaving the status area and labels untouched.
        /// </summary>
        public void HideActionButtonsAndLinks()
        {
            HideActionButton();
            _changeRegistrationLink.Visible = false;
            _backToLoginLink.Visible = false;
        }

        public void HideActionButton()
        {
            _reconnectButton.Visible = false;
            _cancelButton.Visible = false;
        }

        /// <summary>
        /// A Linux logo URL from the branding DTO takes precedence and returns early. Otherwise the
        /// platform's co-branded file is used when IsCoBranded is set and the file exists, and the
        /// default logo is used in every other case.
        /// </summary>
        public void SetWsAssets(PlatformWsAssetsDto platformAssets, ClientBrandingDto cobrandingDto)
        {
            if (cobrandingDto?.DeviceTypeLinux != null && !string.IsNullOrWhiteSpace(cobrandingDto.DeviceTypeLinux?.LogoUrl))
            {
                SetCobrandImageAsync(cobrandingDto.DeviceTypeLinux.LogoUrl);
                return;
            }

            CO_BRANDED_LOGO = platformAssets.WorkSpaceBrandedUrlFullPath;
            if (platformAssets.IsCoBranded && File.Exists(CO_BRANDED_LOGO))
            {
                var coBrandedLogo = new Pixbuf(CO_BRANDED_LOGO, -1, LOGO_IMAGE_HEIGHT, true);
                _workspaceLogo.Pixbuf = coBrandedLogo;
            }
            else
            {
                var workSpacesLogo = new Pixbuf(LOGO, -1, LOGO_IMAGE_HEIGHT, true);
                _workspaceLogo.Pixbuf = workSpacesLogo;
            }
        }

        /// <summary>
        /// Async void, so the caller moves on at once with the default logo showing, and the
        /// downloaded logo replaces it later.
        /// </summary>
        private async void SetCobrandImageAsync(string url)
        {
            // Set the logo to default logo temporarily until the image is fetch from API and be set
            var workSpacesLogo = new Pixbuf(LOGO, -1, LOGO_IMAGE_HEIGHT, true);
            _workspaceLogo.Pixbuf = workSpacesLogo;

            try
            {
                using HttpClient client = new HttpClient();
                var uri = new Uri(url);
                // Any response body is read as image bytes, and a body that cannot be decoded
                // makes the Pixbuf constructor throw into the catch below.
                var responseBytes = await (await client.GetAsync(uri)).Content.ReadAsByteArrayAsync();
                var pixbuf = new Pixbuf(responseBytes);
                bool isSizeChanged = false;
                int width = pixbuf.Width;
                int height = pixbuf.Height;

                // Limit the image to at most 330 width and 55 height
                if (width > 330)
                {
                    // Width is capped first, and height is scaled by the same ratio with integer
                    // division: 660x110 becomes 330x55. Math.Max keeps a very wide image at least
                    // 1 pixel high.
                    height = Math.Max(1, height * 330 / width);
                    width = 330;
                    isSizeChanged = true;
                }

                if (height > 55)
                {
                    // Height is capped next, reusing any width already reduced: 200x100 becomes
                    // 110x55, and 990x330 becomes 330x110 and then 165x55.
                    width = Math.Max(1, width * 55 / height);
                    height = 55;
                    isSizeChanged = true;
                }

                //If the image size has changed, it would mean that the image was exceeding a certain resolution, and we must change it in the pixbuf
                if (isSizeChanged)
                    _workspaceLogo.Pixbuf = new Pixbuf(responseBytes, width, height);
                else
                    _workspaceLogo.Pixbuf = pixbuf;
            }
            catch (Exception)
            {
                // Any failure, whether a bad URL, the request or image decoding, leaves the
                // default logo set at the start.
                Log.Error("Unable to get conbrand image. Keeping a default logo");
            }
        }

        /// <summary>
        /// Passing SPINNER only toggles visibility. Any other value is treated as a file path and
        /// loaded to fit within 160x160 with its aspect kept; loading throws if the file cannot be
        /// read.
        /// </summary>
        protected void SetStatusIcon(string iconName)
        {
            if (iconName == SPINNER)
            {
                _icon.Visible = false;
                _spinner.Visible = true;
            }
            else
            {
                _spinner.Visible = false;
                _icon.Visible = true;

                var statusPixbuf = new Pixbuf(iconName, STATUS_ICON_WIDTH, STATUS_ICON_HEIGHT, true);
                _icon.Pixbuf = statusPixbuf;
            }
        }
    }
}
