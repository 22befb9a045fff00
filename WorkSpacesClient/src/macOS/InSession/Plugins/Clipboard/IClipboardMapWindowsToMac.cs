using System.IO;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    /// <summary>
    /// Copies one Windows clipboard format to one Mac pasteboard type: the data are decoded off the
    /// main thread, then finished on it, where the pasteboard may be used.
    /// </summary>
    public interface IClipboardMapWindowsToMac
    {
        ClipboardFormat WindowsType { get; }

        string MacType { get; }

        byte[] MapViaBackgroundThread(MemoryStream stream);

        byte[] MapViaMainThread(byte[] buffer);
    }
}
