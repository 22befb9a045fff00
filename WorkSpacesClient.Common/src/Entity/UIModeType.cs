namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// Enum to indicate State of Windows CrossPlatform
    /// </summary>
    public enum WindowZLayerState
    {
        Minimized,
        InFocus,
        NotInFocus
    }

    /// <summary>
    /// Unknown is declared last, so default(WorkspaceHostOS) is Windows, not Unknown.
    /// </summary>
    public enum WorkspaceHostOS
    {
        Windows,
        Linux,
        Unknown
    }
}
