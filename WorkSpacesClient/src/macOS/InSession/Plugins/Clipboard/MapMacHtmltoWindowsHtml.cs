/*
 * Wraps Mac pasteboard HTML in the Windows HTML clipboard header, whose StartFragment and
 * EndFragment values are byte offsets into the UTF-8 result.
 */
using System;
using System.Text;
using AppKit;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    // Primary Source of reference - https://learn.microsoft.com/en-us/previous-versions/windows/internet-explorer/ie-developer/platform-apis/aa767917(v=vs.85)?redirectedfrom=MSDN#format_differences_from_cf_html
    public class MapMacHtmltoWindowsHtml: IClipboardMapMacToWindows
    {
        public WorkSpacesClient.Common.InSession.Plugins.Clipboard.ClipboardFormat WindowsType => WorkSpacesClient.Common.InSession.Plugins.Clipboard.SupportedClipboardFormats.HtmlFormat;
        
        public string MacType => NSPasteboard.NSPasteboardTypeHTML;

        /// <summary>
        /// The fragment always starts after the fixed header, two 10-digit offsets and the opening
        /// tag: 53 + 10 + 14 + 10 + 36 = 123 characters, all single-byte in UTF-8, so StartFragment
        /// is always 0000000123.
        /// </summary>
        private int startIndex = (HEADER_START_FRAGMENT + INT_TO_STRING_FORMAT + HEADER_END_FRAGMENT + INT_TO_STRING_FORMAT + START_FRAGMENT_TAG).Length;
        /// <summary>
        /// Zero-padding each offset to exactly ten digits keeps the header length, and so
        /// startIndex, the same for any fragment.
        /// </summary>
        private const string INT_TO_STRING_FORMAT = "0000000000";

        // These format strings are specific to windows. When writing from a host, only these strings are needed.
        private const string HEADER_START_FRAGMENT = "Version:0.9\r\nStartHTML:-1\r\nEndHTML:-1\r\nStartFragment:";
        private const string HEADER_END_FRAGMENT = "\r\nEndFragment:";
        private const string START_FRAGMENT_TAG = "\r\n<html><body><!--StartFragment-->\r\n";
        private const string END_FRAGMENT_TAG = "\r\n<!--EndFragment--></body></html>";

        /// <summary>
        /// Example: "&lt;b&gt;hi&lt;/b&gt;" is 9 bytes, so endIndex is 132 and the header reads
        /// StartFragment:0000000123 and EndFragment:0000000132, followed by the wrapped fragment.
        /// </summary>
        public byte[] Map(byte[] macClipboardData)
        {
            var htmlString = Encoding.UTF8.GetString(macClipboardData);

            // endIndex adds the fragment's UTF-8 byte count, since the offsets are byte offsets.
            var endIndex = startIndex + Encoding.UTF8.GetByteCount(htmlString);

            StringBuilder builder = new StringBuilder();
            builder
                .Append(HEADER_START_FRAGMENT).Append(startIndex.ToString(INT_TO_STRING_FORMAT))
                .Append(HEADER_END_FRAGMENT).Append(endIndex.ToString(INT_TO_STRING_FORMAT))
                .Append(START_FRAGMENT_TAG).Append(htmlString)
                .Append(END_FRAGMENT_TAG);

            return Encoding.UTF8.GetBytes(builder.ToString());
        }       
    }
}
