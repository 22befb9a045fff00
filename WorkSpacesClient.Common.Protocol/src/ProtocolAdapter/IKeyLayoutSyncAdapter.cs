/*
 * Sends a keyboard layout through a given keyboard adapter, with a force flag.
 */
namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    public interface IKeyLayoutSyncAdapter
    {
        void SendLayout(IKeyboardEventProtocolAdapter keyboardAdapter, bool force);
    }
}
