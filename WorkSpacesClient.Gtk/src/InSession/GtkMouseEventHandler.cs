/*
 * Translates GTK pointer motion, button and scroll events into calls on the mouse protocol
 * adapter. Each method scales local image coordinates to the window size the agent perceives and
 * builds the held-button state from the GDK modifier mask. Clicks then set the reported button
 * from isDown. Scrolls carry fractional deltas across calls in two accumulators and send only
 * whole notches, so one handler instance has to live across events.
 */
using Gdk;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using Rectangle = System.Drawing.Rectangle;
using Point = Gdk.Point;

namespace WorkSpacesClient.Gtk.InSession
{
    public class GtkMouseEventHandler
    {
        private IMouseEventProtocolAdapter _mouseEventProtocolAdapter;
        /// <summary>
        /// Hold scroll travel that has not been sent yet. The fractional part survives from one
        /// scroll event to the next.
        /// </summary>
        private double _scrollYAccumulate;
        private double _scrollXAccumulate;

        public GtkMouseEventHandler(IMouseEventProtocolAdapter mouseEventProtocolAdapter)
        {
            _mouseEventProtocolAdapter = mouseEventProtocolAdapter;
        }

        /// <summary>
        /// The modifier mask supplies the buttons held during the move.
        /// </summary>
        public void SendMouseMove(double x, double y, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension, ModifierType eventState)
        {
            var mouseLocation = ScaledMouseLocation(x, y, agentPerceivedWindowDimensions, localImageDimension);

            _mouseEventProtocolAdapter.SendMouseMoveEvent(
                        mouseLocation.X,
                        mouseLocation.Y,
                        agentPerceivedWindowDimensions,
                        MouseButtonsFromModifier(eventState));
        }

        /// <summary>
        /// Button state starts from the modifier mask, then the button this event reports is set to
        /// isDown. GTK buttons 1 to 5 map to left, middle, right and the two extra buttons. Higher
        /// numbers leave the mask's state unchanged.
        /// </summary>
        public void SendMouseClick(double x, double y, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension, uint eventButton, bool isDown, ModifierType modifier)
        {
            var mouseLocation = ScaledMouseLocation(x, y, agentPerceivedWindowDimensions, localImageDimension);
            var mouseButtons = MouseButtonsFromModifier(modifier);
            switch (eventButton)
            {
                case 1:
                    mouseButtons.LeftPressed = isDown;
                    break;
                case 2:
                    mouseButtons.MiddlePressed = isDown;
                    break;
                case 3:
                    mouseButtons.RightPressed = isDown;
                    break;
                case 4:
                    mouseButtons.Mouse1Pressed = isDown;
                    break;
                case 5:
                    mouseButtons.Mouse2Pressed = isDown;
                    break;
            }
            _mouseEventProtocolAdapter.SendMouseEvent(
                mouseLocation.X,
                mouseLocation.Y,
                agentPerceivedWindowDimensions,
                mouseButtons,
                MouseButtonChangedFromEvent(eventButton));
        }

        /// <summary>
        /// Deltas below one notch add up until a whole notch is reached. For three vertical events
        /// of 0.4, the accumulator goes 0.4, 0.8, 1.2. The third event sends MouseWheelChangedY -1
        /// and keeps about 0.2.
        /// </summary>
        public void SendMouseScroll(double x, double y, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension, double eventDeltaX, double eventDeltaY, ModifierType eventState)
        {
            var mouseLocation = ScaledMouseLocation(x, y, agentPerceivedWindowDimensions, localImageDimension);

            // The accumulators add the x and y scroll deltas.
            _scrollXAccumulate += eventDeltaX;
            _scrollYAccumulate += eventDeltaY;
            var mouse = MouseButtonsFromModifier(eventState);

            if (_scrollXAccumulate >= 1.0 || _scrollXAccumulate <= -1.0)
            {
                mouse.MouseWheelChangedX = (int)_scrollXAccumulate; // 1 = Move right, -1 = Move left
                // The remainder keeps its sign: -1.5 % 1.0 leaves -0.5.
                _scrollXAccumulate %= 1.0;
            }
            else if (eventDeltaX >= 1.0 || eventDeltaX <= -1.0)
            {
                // 1 = Move right, -1 = Move left
                mouse.MouseWheelChangedX = (int)eventDeltaX;
                // Reached when a delta of a whole notch or more still leaves the accumulator under
                // one. Example: an accumulator of -0.5 plus a delta of 1.2 gives 0.7. The delta
                // itself was sent, and the leftover is dropped.
                _scrollXAccumulate = 0;
            }

            // GTK and WinForms have the polarity flipped on this value
            if (_scrollYAccumulate >= 1.0 || _scrollYAccumulate <= -1.0)
            {
                // Truncates toward zero before negating, so an accumulated 2.3 sends -2 and keeps
                // about 0.3.
                mouse.MouseWheelChangedY = -(int)_scrollYAccumulate; // 1 = Move down, -1 = Move up
                _scrollYAccumulate %= 1.0;
            }
            else if (eventDeltaY >= 1.0 || eventDeltaY <= -1.0)
            {
                // 1 = Move down, -1 = Move up
                mouse.MouseWheelChangedY = -(int)eventDeltaY;
                _scrollYAccumulate = 0;
            }

            // If we are still under a reasonable scroll threhold, do not process the scroll done. 
            if (mouse.MouseWheelChangedX == 0 && mouse.MouseWheelChangedY == 0)
            {
                return;
            }

            // MouseButtonChanged.Wheel marks the event as a wheel change rather than a button
            // change.
            _mouseEventProtocolAdapter.SendMouseEvent(
                mouseLocation.X,
                mouseLocation.Y,
                agentPerceivedWindowDimensions,
                mouse,
                MouseButtonChanged.Wheel);
        }

        /// <summary>
        /// GDK button mask bits 1 to 5 each become one pressed flag. All other modifier bits are
        /// ignored.
        /// </summary>
        private MouseButtonPressedState MouseButtonsFromModifier(ModifierType modifier)
        {
            return new MouseButtonPressedState()
            {
                LeftPressed = modifier.HasFlag(ModifierType.Button1Mask),
                MiddlePressed = modifier.HasFlag(ModifierType.Button2Mask),
                RightPressed = modifier.HasFlag(ModifierType.Button3Mask),
                Mouse1Pressed = modifier.HasFlag(ModifierType.Button4Mask),
                Mouse2Pressed = modifier.HasFlag(ModifierType.Button5Mask)
            };
        }

        /// <summary>
        /// Scales from the local image size to the agent's size and truncates toward zero. For
        /// example, x 100 with local width 960 and agent width 1920 gives 200.
        /// </summary>
        private Point ScaledMouseLocation(double x, double y, Rectangle agentPerceivedWindowDimensions, Rectangle localImageDimension)
        {
            var xScaled = x * agentPerceivedWindowDimensions.Width / localImageDimension.Width;
            var yScaled = y * agentPerceivedWindowDimensions.Height / localImageDimension.Height;
            return new Point((int)xScaled, (int)yScaled);
        }

        /// <summary>
        /// Numbers 0 to 5 are cast straight to the enum, so its values must match GTK button
        /// numbers. Anything above 5 becomes None.
        /// </summary>
        private MouseButtonChanged MouseButtonChangedFromEvent(uint eventButton)
        {
            return eventButton > 5 ? MouseButtonChanged.None : (MouseButtonChanged)eventButton;
        }
    }
}
