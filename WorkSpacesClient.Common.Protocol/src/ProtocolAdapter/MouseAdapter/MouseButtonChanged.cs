/*
 * Which mouse button or the wheel changed in an event; None is zero.
 */
namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter
{
    public enum MouseButtonChanged
    {
        None = 0,
        Left,
        Middle,
        Right,
        MouseButton1,
        MouseButton2,
        Wheel
    }
}
