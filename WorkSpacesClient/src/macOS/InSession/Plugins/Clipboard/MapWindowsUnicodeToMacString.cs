using System;
using System.IO;
using System.Text;
using AppKit;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard;

public class MapWindowsUnicodeToMacString : IClipboardMapWindowsToMac
{
    public ClipboardFormat WindowsType => SupportedClipboardFormats.UnicodeFormat;
    public string MacType => NSPasteboard.NSPasteboardTypeString;

    public byte[] MapViaBackgroundThread(MemoryStream stream)
    {
        // Get original string content, and remove any CR, to change line endings to macOS.
        var stringContent = Encoding.Unicode.GetString(stream.GetRemainingBytes()).Replace("\r\n", "\n");

        // Convert strings to bytes using UTF8.
        var stringData = Encoding.UTF8.GetBytes(stringContent.Trim('\0'));

        // The result is UTF-8 without a trailing NUL; Windows text often ends in one, which Trim
        // drops along with any leading NULs.
        return stringData;
    }

    /// <summary>
    /// No main-thread work is needed, so the bytes from the background step pass through unchanged.
    /// </summary>
    public byte[] MapViaMainThread(byte[] buffer)
    {
        return buffer;
    }
}
