using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    /// <summary>
    /// Downloads, caches and reads co-branding metadata and images. Callers can compare headers
    /// before downloading so that unchanged assets are not fetched again.
    /// </summary>
    public interface ICoBrandingGateway
    {
        /// <summary>
        /// Tries to download and save from the designated URL to a designated fileName
        /// </summary>
        /// <returns></returns>
        Task<bool> DownloadAndSaveCoBrandingJsonFileAsync();

        /// <summary>
        /// Downloads the images listed in the given assets metadata. It returns false on failure
        /// instead of throwing, so callers can keep the cached images.
        /// </summary>
        Task<bool> DownloadAndSaveCoBrandingImages(PlatformWsAssetsDto platformWsAssets);

        /// <summary>
        /// Attempt to get Headers from cobrandingObj destination
        /// </summary>
        /// <returns>IFileDownlaodHeaderResult</returns>
        Task<FileDownloadHeaderResult> GetCoBrandingJsonFileHeadersAsync();

        /// <summary>
        /// Compares Cache's Header information with the contents of Headers
        /// Returns bool corresponding to true if assets are different.
        /// </summary>
        /// <param name="headerResult"></param>
        /// <returns></returns>
        bool ShouldCoBrandedAssetsRefreshLocally(FileDownloadHeaderResult headerResult);
        /// <summary>
        /// Read cached Assets file and Deserialize it's contents
        /// </summary>
        /// <returns>PlatformWSAssets</returns>
        Task<PlatformWsAssetsDto?> GetCoBrandingAssetsMetaData();

        /// <summary>
        /// Same as above, except read from the resources json file for the built in custom branded dat
        /// </summary>
        /// <returns>PlatformWSAssets</returns>
        Task<PlatformWsAssetsDto?> GetDefaultAssetsMetaData();
    }
}
