using WorkSpacesClient.Common.InSession.Plugins.Clipboard;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    /// <summary>
    /// Copies one Mac pasteboard type to one Windows clipboard format.
    /// </summary>
    public interface IClipboardMapMacToWindows
    {
        ClipboardFormat WindowsType { get; }

        string MacType { get; }

        byte[] Map(byte[] macClipboardData);
    }
}
