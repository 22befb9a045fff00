namespace WorkSpacesClient.Common.InSession.Highlander
{
    /// <summary>
    /// Version of the Highlander (WSP) SDK the client is built against, reported with disconnects.
    /// </summary>
    public static class SdkVersion
    {
        public const string SdkVersionNumber = Constants.Constants.HighlanderVersion;
    }
}
