/*
 * Converts host HTML clipboard data for the Mac HTML type by dropping the text header before the
 * first '<'; the main-thread step returns its input unchanged.
 */
using System.IO;
using AppKit;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MapWindowsHtmlToMacHtml : IClipboardMapWindowsToMac
    {
        public WorkSpacesClient.Common.InSession.Plugins.Clipboard.ClipboardFormat WindowsType => WorkSpacesClient.Common.InSession.Plugins.Clipboard.SupportedClipboardFormats.HtmlFormat;
        
        public string MacType => NSPasteboard.NSPasteboardTypeHTML;

        public byte[] MapViaBackgroundThread(MemoryStream buffer)
        {
            // Get rid of the header. Ignore the startIndex and endIndex
            // Keep in mind the windows HTML format also ends with a '\0';
            var currentPosition = buffer.Position;
            // Seeking back one byte keeps the '<', so output starts at "<html>" after a
            // "Version:0.9" header. With no '<', the position is restored and all remaining bytes
            // are returned.
            int nextByte = buffer.ReadByte();
            while (nextByte != -1)
            {
                if (nextByte == '<')
                {
                    buffer.Seek(-1, SeekOrigin.Current);
                    break;
                }
                nextByte = buffer.ReadByte();
            }
            if (nextByte == -1)
            {
                buffer.Position = currentPosition;
            }
            return buffer.GetRemainingBytes();
        }

        public byte[] MapViaMainThread(byte[] buffer)
        {
            return buffer;
        }
    }
}
