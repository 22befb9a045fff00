using WorkSpacesClient.Common.Extensions;
using AppKit;
using System.Text;
using System.IO;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MapWindowsRichTextToMacRichText : IClipboardMapWindowsToMac
    {
        public WorkSpacesClient.Common.InSession.Plugins.Clipboard.ClipboardFormat WindowsType => WorkSpacesClient.Common.InSession.Plugins.Clipboard.SupportedClipboardFormats.RichTextFormat;
        
        public string MacType => NSPasteboard.NSPasteboardTypeRTF;

        /// <summary>
        /// Converts CRLF to LF. The rest of the RTF, including any trailing bytes, is kept as it
        /// is.
        /// </summary>
        public byte[] MapViaBackgroundThread(MemoryStream stream)
        {
            // Mac doesnt seem to have issue with new lines or blank data at the end.
            var rtfString = Encoding.UTF8.GetString(stream.GetRemainingBytes());
            // Replace all the \r\n with \n
            rtfString = rtfString.Replace("\r\n", "\n");

            return Encoding.UTF8.GetBytes(rtfString);
        }
        
        /// <summary>
        /// Returns the bytes unchanged.
        /// </summary>
        public byte[] MapViaMainThread(byte[] buffer)
        {
            return buffer;
        }
    }
}
