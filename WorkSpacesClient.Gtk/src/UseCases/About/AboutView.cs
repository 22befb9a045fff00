/*
 * Shows the About dialog content from the AboutView glade layout. The public constructor chains to
 * the private one, which binds the marked fields. It then fills localized static text, loads the
 * logo and turns off link tooltips. SetData later fills the version and both links from the
 * presenter. OnLanguageChanged re-runs Localize.
 */
using System;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.About
{
    public class AboutView : GtkViewBase<IAboutWorkspacePresenterInput>, IAboutWorkspacePresenterOutput, IDialogView
    {
        /// <summary>
        /// The private constructor runs first, so the Builder.Object fields are already bound when
        /// Localize and the logo code use them.
        /// </summary>
        public AboutView() :
                this(new global::Gtk.Builder("AboutView.glade"))

        {
            Localize();

            // A width of -1 with aspect kept scales the SVG to 62 pixels high and lets the width
            // follow.
            var logo = new Gdk.Pixbuf(LOGO, -1, LOGO_HEIGHT, true);
            _logo.Pixbuf = logo;

            _download.HasTooltip = false;
            _terms.HasTooltip = false;
        }

        /// <summary>
        /// Wraps the native widget named AboutView from the glade file. Autoconnect then fills each
        /// field marked Builder.Object.
        /// </summary>
        private AboutView(global::Gtk.Builder builder) : base(builder.GetObject("AboutView").Handle)
        {
            builder.Autoconnect(this);
        }

        private static readonly string LOGO = GtkDevice.AssetsDirectory + "workspaces-branded-logo.svg";

        [global::Gtk.Builder.Object]
        private global::Gtk.Image _logo;
        [global::Gtk.Builder.Object]
        private global::Gtk.Label _version;
        [global::Gtk.Builder.Object]
        private global::Gtk.Label _versionLabel;
        [global::Gtk.Builder.Object]
        private global::Gtk.Label _copyright;
        [global::Gtk.Builder.Object]
        private global::Gtk.LinkButton _download;
        [global::Gtk.Builder.Object]
        private global::Gtk.LinkButton _terms;

        private const int LOGO_HEIGHT = 62;

        /// <summary>
        /// The link titles written here are replaced with the localized defaults if Localize runs
        /// later through OnLanguageChanged.
        /// </summary>
        public void SetData(AboutWorkspaceContentDto aboutData)
        {
            _version.Text = aboutData.VersionNumber;
            _download.Uri = aboutData.DownLoadLink;
            _terms.Uri = aboutData.TermsAndConditionLink;

            ((global::Gtk.Label)_download.Child).Text = aboutData.DownLoadLinkTitle;
            ((global::Gtk.Label)_terms.Child).Text = aboutData.TermsAndConditionTitle;
        }

        private void Localize()
        {
            _versionLabel.Text = LocalizedStrings.VERSION;
            // The current year fills the owner string's format placeholder, and the rights line
            // follows on a new line.
            _copyright.Text = string.Format(LocalizedStrings.WORKSPACE_OWNER, DateTime.Now.Year) + Environment.NewLine + LocalizedStrings.ALL_RIGHT_RESERVED;
            ((global::Gtk.Label)_download.Child).Text = LocalizedStrings.DOWNLOAD_LATEST_CLIENT;
            ((global::Gtk.Label)_terms.Child).Text = LocalizedStrings.TERMS_AND_CONDITIONS;
        }

        /// <summary>
        /// There is no action handler and the action name is empty; only the cancel label carries
        /// text.
        /// </summary>
        public Action<DialogActionArgs> OnAction => null;
        public string DialogTitle => LocalizedStrings.ABOUT_WORKSPACE_DIALOG_TITLE;
        public string ActionName => string.Empty;
        public string CancelName => LocalizedStrings.CLOSE_BUTTON;
        public Action OnLanguageChanged => () => Localize();
        public Action<bool> EnabledAction { get; set; }
    }
}
