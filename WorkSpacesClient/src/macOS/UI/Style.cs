using AppKit;

namespace WorkSpacesClient.macOS.UI.Constant
{
    /// <summary>
    /// The look shared by the pages: font and link colour.
    /// </summary>
    public static class Style
    {
        public const string FONT_NAME = "Helvetica Neue";
        public const float DEFAULT_FONT_SIZE = 13;
        public static readonly NSColor LINK_TEXT_COLOR = NSColor.FromCalibratedRgb(0.0f, 0.4f, 0.8f);
    }
}
