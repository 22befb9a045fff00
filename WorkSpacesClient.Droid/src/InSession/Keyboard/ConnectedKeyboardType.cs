/*
 * Tells soft keyboard input apart from input from an external keyboard.
 */
namespace WorkSpacesClient.Droid.InSession.Keyboard
{
    public enum ConnectedKeyboardType
    {
        SOFT,
        EXTERNAL
    }
}
