namespace WorkSpacesClient.Droid.Util
{
    /// <summary>
    /// CHROMEBOOK_ARC is kept apart from CHROMEBOOK for the ARC runtime case.
    /// </summary>
    public enum Platform
    {
        ANDROID,
        CHROMEBOOK,

        /// <summary>
        /// When we run an android program on chocebook in arc runtime mode 
        /// </summary>
        CHROMEBOOK_ARC
    }
}
