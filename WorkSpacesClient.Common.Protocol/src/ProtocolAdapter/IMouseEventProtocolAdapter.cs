/*
 * Mouse input contract: button and wheel events carry the pressed-state snapshot and which input
 * changed, while moves carry only the state; both pass coordinates with a rectangle.
 */
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;

namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    public interface IMouseEventProtocolAdapter
    {
        void SendMouseEvent(int x, int y, System.Drawing.Rectangle agentPerceivedRect,
            MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged);
        void SendMouseMoveEvent(int x, int y, System.Drawing.Rectangle Frame, MouseButtonPressedState currentState);
    }
}
