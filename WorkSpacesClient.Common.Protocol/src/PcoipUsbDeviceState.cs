/*
 * USB device states; with no explicit values, Disconnected is zero and the default.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public enum PcoipUsbDeviceState
    {
        Disconnected,
        Connecting,
        Connected,
        Disconnecting,
        Unauthorized,
        Unavailable,
        Gone,
    }
}
