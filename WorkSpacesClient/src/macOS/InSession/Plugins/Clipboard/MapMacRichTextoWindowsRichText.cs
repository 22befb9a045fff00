/*
 * Maps the Mac RTF pasteboard type to the Windows rich text format, returning the pasteboard bytes
 * unchanged as the data sent to the host.
 */
using AppKit;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MapMacRichTextoWindowsRichText: IClipboardMapMacToWindows
    {
        public WorkSpacesClient.Common.InSession.Plugins.Clipboard.ClipboardFormat WindowsType => WorkSpacesClient.Common.InSession.Plugins.Clipboard.SupportedClipboardFormats.RichTextFormat;
        
        public string MacType => NSPasteboard.NSPasteboardTypeRTF;
        
        public byte[] Map(byte[] macClipboardData)
        {
            return macClipboardData;
        }
    }
}
