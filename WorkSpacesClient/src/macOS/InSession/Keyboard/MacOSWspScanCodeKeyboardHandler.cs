using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.macOS.InSession.Keyboard
{
    /// <summary>
    /// Scan codes for a WSP session, which also takes the Mac's keyboard layout: the layout is sent
    /// before a key whenever the user has switched it.
    /// </summary>
    public class MacOSWspScanCodeKeyboardHandler : MacOSScanCodeKeyboardHandler
    {
        private readonly KeyLayoutSyncAdapter _keyLayoutSyncAdapter;

        public MacOSWspScanCodeKeyboardHandler(IKeyboardEventProtocolAdapter protocolAdapter, KeyLayoutSyncAdapter keyLayoutSyncAdapter)
            : base(protocolAdapter)
        {
            _keyLayoutSyncAdapter = keyLayoutSyncAdapter;
        }

        public override void SendKeyDown(ushort keyCode)
        {
            _keyLayoutSyncAdapter.SyncKeyboardLayout(_protocolAdapter);
            base.SendKeyDown(keyCode);
        }
    }
}
