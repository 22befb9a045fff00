/*
 * Holds host bytes already converted by a mapper's background step, with that mapper, until the
 * main-thread pasteboard write.
 */
namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MacPasteResult
    {
        public MacPasteResult(IClipboardMapWindowsToMac mapper, byte[] data)
        {
            this.Mapper = mapper;
            this.Data = data;
        }

        public byte[] Data { get; private set; }

        public IClipboardMapWindowsToMac Mapper { get; private set; }
    }
}
