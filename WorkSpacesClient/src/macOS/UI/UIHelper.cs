/*
 * Builds styled text and standard controls for the pages. Each Create method places its control at
 * x = 20 with width 320 and adds it to the given parent. It returns the control so the caller can
 * keep a reference and fill it in later.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using WorkSpacesClient.macOS.UI.Constant;

namespace WorkSpacesClient.macOS.UI
{
    /// <summary>
    /// Builds the controls the pages share.
    /// </summary>
    public static class UIHelper
    {
        public static NSAttributedString GetAttributedTitle(string title, NSColor color, nfloat fontSize)
        {
            // If the named font isn't installed, FromFontName returns null and the system font of
            // the same size is used instead.
            var font = NSFont.FromFontName(Style.FONT_NAME, fontSize) ?? NSFont.SystemFontOfSize(fontSize);
            return new NSAttributedString(title, font, color);
        }

        /// <summary>A label: a text field that is neither editable nor bordered.</summary>
        public static NSTextField CreateLabel(NSView parent, string text, double y)
        {
            // The frame is 20, y, 320 by 22. In AppKit's default unflipped views, y counts up from
            // the parent's bottom edge.
            var label = new NSTextField(new CGRect(20, y, 320, 22))
            {
                StringValue = text ?? "",
                Editable = false,
                Bordered = false,
                DrawsBackground = false,
                Font = NSFont.SystemFontOfSize(Style.DEFAULT_FONT_SIZE)
            };
            parent.AddSubview(label);
            return label;
        }

        public static NSButton CreateButton(NSView parent, string title, double y)
        {
            // Buttons use the same x and width as labels but are 32 points tall. A null title
            // becomes an empty one.
            var button = new NSButton(new CGRect(20, y, 320, 32)) { Title = title ?? "", BezelStyle = NSBezelStyle.Rounded };
            parent.AddSubview(button);
            return button;
        }
    }
}
