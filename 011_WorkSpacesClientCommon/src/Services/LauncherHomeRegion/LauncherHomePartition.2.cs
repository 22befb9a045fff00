namespace WorkSpacesClient.Common.Services.LauncherHomeRegion
{
    /// <summary>
    /// BELLATIA partition for the launcher home region directory.
    /// If partition is missing or unrecognized, default to Commercial.
    /// </summary>
    public enum LauncherHomePartition
    {
        /// <summary>
        /// Unknown or missing partitions map to Commercial.
        /// </summary>
        Commercial,
        Zhy,
        Iso
    }
}
