/*
 * Turns a session window's mouse events into protocol calls, keeping one MouseButtonPressedState
 * that every call shares. Button events update that state before sending, scroll events put wheel
 * amounts in it for a single send, and moves carry it as it stands. Each send also takes the
 * window's area as the workspace sees it, looked up by window index from the window manager.
 */
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;

namespace WorkSpacesClient.macOS.InSession.Mouse
{
    /// <summary>
    /// Takes the mouse events of a session window, keeps which buttons are held, and sends each
    /// event with the window's area as the workspace sees it.
    /// </summary>
    public class MouseEventHandler
    {
        /// <summary>One line of scrolling, in the wheel units the protocols use.</summary>
        private const int WheelDelta = 120;

        private readonly IMouseEventProtocolAdapter _protocolAdapter;
        private readonly IMacOsWindowManager _windowManager;
        /// <summary>
        /// Carries the held buttons across events, so a move while Left is down reports Left as
        /// held.
        /// </summary>
        private readonly MouseButtonPressedState _state = new MouseButtonPressedState();

        public MouseEventHandler(IMouseEventProtocolAdapter protocolAdapter, IMacOsWindowManager windowManager)
        {
            _protocolAdapter = protocolAdapter;
            _windowManager = windowManager;
        }

        public void MouseDown(int windowIndex, int x, int y, MouseButtonChanged button) => SetButton(windowIndex, x, y, button, true);

        public void MouseUp(int windowIndex, int x, int y, MouseButtonChanged button) => SetButton(windowIndex, x, y, button, false);

        public void MouseMoved(int windowIndex, int x, int y)
        {
            // Clears any wheel amount so a move is never read as a scroll.
            ResetWheel();
            _protocolAdapter.SendMouseMoveEvent(x, y, _windowManager.GetAgentPerceivedWindowDimension(windowIndex), _state);
        }

        /// <summary>Scroll amounts in lines; positive scrolls away from the user.</summary>
        public void ScrollWheel(int windowIndex, int x, int y, double deltaX, double deltaY)
        {
            // Lines become wheel units and the cast truncates toward zero: deltaY 1.5 gives 180,
            // 0.3 gives 36, and 0.005 gives 0.
            _state.MouseWheelChangedX = (int)(deltaX * WheelDelta);
            _state.MouseWheelChangedY = (int)(deltaY * WheelDelta);
            // The precise fields get the same whole-unit values, not the unrounded deltas.
            _state.MouseWheelChangedPreciseX = _state.MouseWheelChangedX;
            _state.MouseWheelChangedPreciseY = _state.MouseWheelChangedY;
            _protocolAdapter.SendMouseEvent(x, y, _windowManager.GetAgentPerceivedWindowDimension(windowIndex), _state, MouseButtonChanged.Wheel);
            // Cleared after the send so the next button or move event carries no scroll.
            ResetWheel();
        }

        private void SetButton(int windowIndex, int x, int y, MouseButtonChanged button, bool pressed)
        {
            // A button other than these three, such as Wheel, leaves the held state as it was but
            // is still sent as the changed button.
            switch (button)
            {
                case MouseButtonChanged.Left:
                    _state.LeftPressed = pressed;
                    break;
                case MouseButtonChanged.Right:
                    _state.RightPressed = pressed;
                    break;
                case MouseButtonChanged.Middle:
                    _state.MiddlePressed = pressed;
                    break;
            }
            ResetWheel();
            _protocolAdapter.SendMouseEvent(x, y, _windowManager.GetAgentPerceivedWindowDimension(windowIndex), _state, button);
        }

        private void ResetWheel()
        {
            _state.MouseWheelChangedX = _state.MouseWheelChangedY = 0;
            _state.MouseWheelChangedPreciseX = _state.MouseWheelChangedPreciseY = 0;
        }
    }
}
