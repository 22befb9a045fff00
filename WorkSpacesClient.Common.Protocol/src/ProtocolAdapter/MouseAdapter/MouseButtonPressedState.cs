namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter
{
    /// <summary>
    /// Holds button state plus wheel deltas for a single event; each wheel field is zero when that
    /// axis did not move.
    /// </summary>
    public class MouseButtonPressedState
    {
        public bool LeftPressed { get; set; }
        public bool RightPressed { get; set; }
        public bool MiddlePressed { get; set; }
        public bool Mouse1Pressed { get; set; }
        public bool Mouse2Pressed { get; set; }
        // SDK defined: wheel delta - positive value indicates a clockwise rotation of the wheel,
        // while a negative value denotes counter-clockwise rotation
        // WHEEL_DELTA = 120 ticks (most mouse = 3 lines)
        // See https://docs.microsoft.com/en-us/windows/win32/inputdev/wm-mousewheel
        public int MouseWheelChangedX { get; set; }
        /// <summary>
        /// Signed like MouseWheelChangedX: positive for clockwise, negative for counter-clockwise.
        /// </summary>
        public int MouseWheelChangedY { get; set; }
        // SDK defined: for high precision, e.g. 720 stands for 1/4 line of scroll
        public int MouseWheelChangedPreciseX { get; set; }
        /// <summary>
        /// Finer-grained delta for devices that scroll in smaller steps than a full wheel notch.
        /// </summary>
        public int MouseWheelChangedPreciseY { get; set; }
    }
}
