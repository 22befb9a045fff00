namespace WorkSpacesClient.Common.Services.Storage
{
    /// <summary>
    /// This wraps file reading so asset loading can be replaced in tests.
    /// </summary>
    public interface IWSAssetFileRetriever
    {
        /// <summary>
        /// Reads file at the specified filePath and
        /// returns its contents
        /// </summary>
        /// <param name="filePath">The file's path</param>
        /// <returns>The contents of the file</returns>
        WSAssetFile GetWsAssetsFile(string filePath);
    }
}
