/*
 * Checks that the Linux mouse handler adds up fractional scroll deltas into whole wheel steps. The
 * recording adapter stands in for the protocol adapter and keeps the vertical wheel change of each
 * button event, ignoring moves.
 */
using System.Collections.Generic;
using System.Drawing;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;
using WorkSpacesClient.Gtk.InSession;
using Xunit;

namespace Gtk.Tests
{
    public class MouseScrollTests
    {
        /// <summary>
        /// Smooth scrolling down in half steps, as a touchpad gives, over the streaming window: every
        /// second event sends one wheel step down.
        /// </summary>
        [Fact]
        public void HalfStepScrollsAddUpToWheelSteps()
        {
            var adapter = new RecordingMouseAdapter();
            var handler = new GtkMouseEventHandler(adapter);
            var window = new Rectangle(0, 0, 1280, 800);
            // Four deltas of 0.5 add up to 2.0, so two steps are expected. Each step is -1, so a
            // positive delta is sent as a negative wheel value.
            for (var i = 0; i < 4; i++)
            {
                // The pointer at 200,300 lies inside the 1280x800 window, which is passed as both
                // rectangles.
                handler.SendMouseScroll(200, 300, window, window, 0, 0.5, Gdk.ModifierType.None);
            }

            Assert.Equal(new[] { -1, -1 }, adapter.WheelSteps);
        }

        private class RecordingMouseAdapter : IMouseEventProtocolAdapter
        {
            public List<int> WheelSteps { get; } = new();

            /// <summary>
            /// Any button event without a wheel change would add a 0 and break the expected list.
            /// </summary>
            public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect,
                MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged) =>
                WheelSteps.Add(mouseButtonPressedState.MouseWheelChangedY);

            public void SendMouseMoveEvent(int x, int y, Rectangle Frame, MouseButtonPressedState currentState)
            {
            }
        }
    }
}
