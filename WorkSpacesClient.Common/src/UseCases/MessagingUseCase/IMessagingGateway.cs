namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    /// <summary>
    /// Provides information about the location of messaging assets
    /// </summary>
    public interface IMessagingGateway
    {
        /// <summary>
        /// Returns JSON representing messaging assets from local cache folder data is available
        /// </summary>
        /// <returns>
        /// JSON String from local cache folder or Disk
        /// </returns>
        MessagingAssetsDto GetMessagingAssetsMetaData(string LocalJsonPath);

        /// <summary>
        /// Fallback used when no cached asset metadata can be read.
        /// </summary>
        MessagingAssetsDto GetDefaultAssetsMetaData();
    }
}
