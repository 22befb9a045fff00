namespace WorkSpacesClient.Droid.InSession.Keyboard
{
    /// <summary>
    /// NONE holds input back until a later event instead of acting on a key event.
    /// </summary>
    public enum KeyboardInputModeType
    {
        /// <summary>
        /// Process input based on key down event
        /// </summary>
        ON_KEY_DOWN,

        /// <summary>
        /// Process input based on key up event
        /// </summary>
        ON_KEY_UP,

        /// <summary>
        /// Process input based on key multiple event 
        /// </summary>
        ON_KEY_MULTIPLE,

        /// <summary>
        /// Dont process until something else happens (event)
        /// </summary>
        NONE
    }
}
