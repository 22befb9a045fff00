/*
 * Shows a fixed-height banner announcing an app update, with a title, a wrapping subtitle, a
 * release-notes button and a close button. On load it styles the layer-backed view and sets
 * default text. It drops width constraints from the labels, stack view and release-notes button,
 * then adds a 20-point gap between the stack and the button and a minimum button width of 100.
 * Callers fill in real text and the link through ShowBanner or Configure, which must run after the
 * view has loaded, because the nib outlets are null until then. Clicking the release-notes button
 * opens the stored URL through the system open command. Clicking close raises OnClose, and the
 * host is left to remove the banner.
 */
using System;
using System.Diagnostics;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.macOS.UI.Constant;
using Process = System.Diagnostics.Process;

namespace WorkSpacesClient.macOS.Util
{
    [Register("UpdateNotificationBannerViewController")]
    public class UpdateNotificationBannerViewController : NSViewController
    {
        [Outlet] public NSTextField TitleLabel { get; set; }

        [Outlet] public NSTextField SubtitleLabel { get; set; }

        [Outlet] public NSButton ReleaseNotesButton { get; set; }

        [Outlet] public NSButton CloseButton { get; set; }

        [Outlet] public NSStackView StackView { get; set; }

        /// <summary>
        /// Raised when the close button is clicked; the banner does not hide itself, so the
        /// subscriber has to remove it.
        /// </summary>
        public event Action OnClose;
        /// <summary>
        /// Default link used until Configure or ShowBanner supplies a non-empty one.
        /// </summary>
        private string releaseNotesUrl = "https://clients.example";

        /// <summary>
        /// Loads its view from the UpdateNotificationBanner nib in the main bundle.
        /// </summary>
        public UpdateNotificationBannerViewController() : base("UpdateNotificationBanner", NSBundle.MainBundle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Set background color to brighter green
            View.WantsLayer = true;
            // The view was made layer-backed on the line above, so Layer exists for the fill,
            // border colour and 1-point border.
            View.Layer.BackgroundColor = NSColor.FromCalibratedRgb(0.937254902f, 0.996078431f, 0.941176471f)
                .CGColor;
            View.Layer.BorderColor =
                NSColor.FromCalibratedRgb(0.094117647f, 0.407843137f, 0.094117647f).CGColor;
            View.Layer.BorderWidth = 1;

            // Title - override any constraints
            if (TitleLabel != null)
            {
                TitleLabel.Font = NSFont.BoldSystemFontOfSize(Style.DEFAULT_FONT_SIZE);
                // Default text that ShowBanner or Configure replaces.
                TitleLabel.StringValue = "You have successfully updated to version x";

                // Remove existing width constraints
                RemoveWidthConstraint(TitleLabel);
            }

            // Subtitle - override any constraints
            if (SubtitleLabel != null)
            {
                SubtitleLabel.StringValue = "If you are interested in finding out what is new, see the release notes";

                // Remove width constraints
                RemoveWidthConstraint(SubtitleLabel);

                // Set text wrapping for subtitle
                SubtitleLabel.Cell.LineBreakMode = NSLineBreakMode.ByWordWrapping;
                // Word wrapping lets a long subtitle take more lines instead of being clipped once
                // the width constraint is gone.
                SubtitleLabel.Cell.Wraps = true;
            }

            // Configure stack view - important for layout
            if (StackView != null)
            {
                // Remove any width constraints
                RemoveWidthConstraint(StackView);

                // Add a constraint between the stack view and the right-side button
                if (ReleaseNotesButton != null)
                {
                    // Set up relationship between stack view trailing edge and release notes button leading edge
                    var trailingConstraint = NSLayoutConstraint.Create(
                        StackView, NSLayoutAttribute.Trailing,
                        NSLayoutRelation.Equal,
                        ReleaseNotesButton, NSLayoutAttribute.Leading,
                        1.0f, -20); // 20pt spacing
                    // Pins the stack view's trailing edge 20 points before the button's leading
                    // edge, so the text never runs under the button.
                    trailingConstraint.Active = true;
                }
            }

            // Release notes button - override any constraints
            if (ReleaseNotesButton != null)
            {
                // Remove width constraints from the button
                RemoveWidthConstraint(ReleaseNotesButton);
                // Falls back to the system font at the same size when the named font is not
                // available and FromFontName returns null.
                ReleaseNotesButton.Font = NSFont.FromFontName(Style.FONT_NAME, Style.DEFAULT_FONT_SIZE) ??
                                          NSFont.SystemFontOfSize(Style.DEFAULT_FONT_SIZE);
                ReleaseNotesButton.Title = "Release Notes";
                // Sizes the button to its title first; the constraint below then keeps it at least
                // 100 points wide.
                ReleaseNotesButton.SizeToFit();

                // Set width constraint of at least 100 pixels
                var widthConstraint = NSLayoutConstraint.Create(
                    ReleaseNotesButton, NSLayoutAttribute.Width,
                    NSLayoutRelation.GreaterThanOrEqual,
                    null, NSLayoutAttribute.NoAttribute,
                    1.0f, 100);
                widthConstraint.Active = true;
            }


            // Close button
            if (CloseButton != null)
            {
                // Each handler is attached only when its outlet is connected in the nib.
                CloseButton.Activated += HandleClose;
            }

            // Release notes button
            if (ReleaseNotesButton != null)
            {
                ReleaseNotesButton.Activated += HandleReleaseNotes;
            }

            // Set height constraint to adjust the banner height
            View.HeightAnchor.ConstraintEqualTo(60).Active = true;

            // Force layout update
            View.LayoutSubtreeIfNeeded();
        }

        /// <summary>
        /// Removes only the first constraint owned by the view itself whose first attribute is
        /// Width; width constraints held by a superview are left in place.
        /// </summary>
        private void RemoveWidthConstraint(NSView view)
        {
            if (view == null)
                return;

            NSLayoutConstraint widthConstraint = null;
            foreach (var constraint in view.Constraints)
            {
                if (constraint.FirstAttribute == NSLayoutAttribute.Width)
                {
                    widthConstraint = constraint;
                    break;
                }
            }

            if (widthConstraint != null)
            {
                view.RemoveConstraint(widthConstraint);
            }
        }

        private void HandleClose(object sender, EventArgs e)
        {
            // Does nothing when no one has subscribed.
            OnClose?.Invoke();
        }

        /// <summary>
        /// Passes the URL to the macOS open command, which hands it to the default handler; nothing
        /// happens when the URL is empty.
        /// </summary>
        private void HandleReleaseNotes(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(releaseNotesUrl))
            {
                var startInfo = new ProcessStartInfo("open");
                startInfo.ArgumentList.Add(releaseNotesUrl);
                Process.Start(startInfo);
            }
        }

        /// <summary>
        /// Null or empty arguments leave the current value unchanged, so callers can update one
        /// field at a time.
        /// </summary>
        public void Configure(string title, string subtitle, string url)
        {
            if (!string.IsNullOrEmpty(title))
                TitleLabel.StringValue = title;

            if (!string.IsNullOrEmpty(subtitle))
                SubtitleLabel.StringValue = subtitle;

            if (!string.IsNullOrEmpty(url))
                releaseNotesUrl = url;
        }

        /// <summary>
        /// The title is replaced only when a version is given, and is formatted into the localized
        /// template. The subtitle and button title are always reset to their localized strings.
        /// </summary>
        public void ShowBanner(string version, string releaseNotesLink)
        {
            if (!string.IsNullOrEmpty(version))
                TitleLabel.StringValue =
                    string.Format(LocalizedStrings.VERSION_UPDATE_BANNER_PRIMARY, version);

            SubtitleLabel.StringValue = LocalizedStrings.VERSION_UPDATE_BANNER_SECONDARY;
            ReleaseNotesButton.Title = LocalizedStrings.RELEASE_NOTES;
            // An empty link keeps the previous URL, which may be the default.
            if (!string.IsNullOrEmpty(releaseNotesLink))
                releaseNotesUrl = releaseNotesLink;
        }
    }
}
