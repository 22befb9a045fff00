using System.Windows.Input;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using Rectangle = System.Drawing.Rectangle;

namespace WorkSpacesClient.Windows.InSession.Mouse
{
    /// <summary>
    /// Turns the mouse events of a session window into protocol mouse events, scaled from the
    /// window's image to the size the workspace perceives.
    /// </summary>
    public class WindowsMouseEventHandler
    {
        private const int WHEEL_DELTA = 120;
        private readonly IMouseEventProtocolAdapter _mouseEventProtocolAdapter;

        public WindowsMouseEventHandler(IMouseEventProtocolAdapter mouseEventProtocolAdapter)
        {
            _mouseEventProtocolAdapter = mouseEventProtocolAdapter;
        }

        public void SendMouseMove(MouseEventArgs e, System.Windows.IInputElement window, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension)
        {
            var (x, y) = Scaled(e, window, agentPerceivedWindowDimensions, localImageDimension);
            _mouseEventProtocolAdapter.SendMouseMoveEvent(x, y, agentPerceivedWindowDimensions, Buttons(e));
        }

        public void SendMouseClick(MouseButtonEventArgs e, System.Windows.IInputElement window, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension)
        {
            var (x, y) = Scaled(e, window, agentPerceivedWindowDimensions, localImageDimension);
            var changed = e.ChangedButton switch
            {
                MouseButton.Left => MouseButtonChanged.Left,
                MouseButton.Middle => MouseButtonChanged.Middle,
                MouseButton.Right => MouseButtonChanged.Right,
                MouseButton.XButton1 => MouseButtonChanged.MouseButton1,
                _ => MouseButtonChanged.MouseButton2,
            };
            _mouseEventProtocolAdapter.SendMouseEvent(x, y, agentPerceivedWindowDimensions, Buttons(e), changed);
        }

        public void SendMouseScroll(MouseWheelEventArgs e, System.Windows.IInputElement window, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension)
        {
            var (x, y) = Scaled(e, window, agentPerceivedWindowDimensions, localImageDimension);
            var buttons = Buttons(e);
            buttons.MouseWheelChangedY = e.Delta / WHEEL_DELTA;
            if (buttons.MouseWheelChangedY == 0)
            {
                return;
            }
            _mouseEventProtocolAdapter.SendMouseEvent(x, y, agentPerceivedWindowDimensions, buttons, MouseButtonChanged.Wheel);
        }

        private static (int, int) Scaled(MouseEventArgs e, System.Windows.IInputElement window, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension)
        {
            var position = e.GetPosition(window);
            return ((int)(position.X * agentPerceivedWindowDimensions.Width / localImageDimension.Width),
                    (int)(position.Y * agentPerceivedWindowDimensions.Height / localImageDimension.Height));
        }

        private static MouseButtonPressedState Buttons(MouseEventArgs e)
        {
            return new MouseButtonPressedState
            {
                LeftPressed = e.LeftButton == MouseButtonState.Pressed,
                MiddlePressed = e.MiddleButton == MouseButtonState.Pressed,
                RightPressed = e.RightButton == MouseButtonState.Pressed,
                Mouse1Pressed = e.XButton1 == MouseButtonState.Pressed,
                Mouse2Pressed = e.XButton2 == MouseButtonState.Pressed,
            };
        }
    }
}
