/*
 * Names the clipboard formats the plugin supports, two by standard number and two by registered
 * name, and declares a one-byte-packed bitmap info header.
 */
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Common.InSession.Plugins.Clipboard
{
    /// <summary>
    /// DIB info header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BitmapInfoHeader
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public BitmapCompressionMode biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;

        public void Init()
        {
            // biSize is the header's own length field, set to the struct's marshalled size under
            // one-byte packing.
            biSize = (uint)Marshal.SizeOf(this);
        }
    }

    public static class SupportedClipboardFormats
    {
        /// <summary>
        /// Each property returns a new instance on every access, so compare them with Equals, not
        /// by reference.
        /// </summary>
        public static ClipboardFormat UnicodeFormat => new ClipboardFormat(13);  //CF_UNICODETEXT
        public static ClipboardFormat RichTextFormat => new ClipboardFormat("Rich Text Format");
        public static ClipboardFormat HtmlFormat => new ClipboardFormat("HTML Format");
        public static ClipboardFormat ImageFormat => new ClipboardFormat(8);  //CF_DIB
    }
}
