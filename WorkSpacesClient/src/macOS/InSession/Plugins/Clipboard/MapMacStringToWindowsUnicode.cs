/*
 * Converts Mac pasteboard text from UTF-8 to NUL-terminated UTF-16 little-endian with CR LF line
 * breaks for the Windows Unicode format.
 */
using System;
using System.Text;
using AppKit;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MapMacStringToWindowsUnicode : IClipboardMapMacToWindows
    {
        public WorkSpacesClient.Common.InSession.Plugins.Clipboard.ClipboardFormat WindowsType => WorkSpacesClient.Common.InSession.Plugins.Clipboard.SupportedClipboardFormats.UnicodeFormat;

        public string MacType => NSPasteboard.NSPasteboardTypeString;

        public byte[] Map(byte[] macClipboardData)
        {
            var macString = Encoding.UTF8.GetString(macClipboardData);

            StringBuilder stringBuilder = new StringBuilder();

            // Splitting on LF and rejoining adds CR only before a break that lacks one, so "a" LF
            // "b" becomes "a" CR LF "b", while text already using CR LF is left as it is.
            var lines = macString.Split('\n', StringSplitOptions.None);
            stringBuilder.Append(lines[0]);
            for(int I = 1; I < lines.Length; I++)
            {
                if (!lines[I - 1].EndsWith('\r'))
                {
                    stringBuilder.Append('\r');
                }
                stringBuilder.Append('\n'); // Adding the new line
                stringBuilder.Append(lines[I]);
            }

            // Windows requires string to end with a '\0'
            if (macString.Length == 0 || macString[macString.Length - 1] != '\0')
            {
                stringBuilder.Append('\0');
            }

            var formattedString = stringBuilder.ToString();

            return Encoding.Unicode.GetBytes(formattedString);
        }
    }
}
