namespace WorkSpacesClient.Droid.InSession.Mouse
{
    /// <summary>
    /// Picks how a client mouse move is turned into the delta sent to the session.
    /// </summary>
    public enum MouseMode
    {
        /// <summary>
        /// In this orientation , we send the mouse coords as they appear on the screen
        /// i.e if the mouse moves from x=300 to x=500 in the client then we send delta=200
        /// </summary>
        DIRECT,

        /// <summary>
        /// In this orientation , we send the mouse coords offset from the end of the last time we
        /// synched i.e if m1ymouse moves from x=300 to x=500 in the client looks like then we send
        /// the following deltas 200+(-300) = -100
        /// </summary>
        OFFSET,
    }
}
