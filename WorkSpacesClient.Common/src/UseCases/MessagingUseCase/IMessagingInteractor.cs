using WorkSpacesClient.Common.Entity;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    /// <summary>
    /// Supplies messaging assets, preferring the local cache and filling it from the registration's
    /// download.
    /// </summary>
    public interface IMessagingInteractor
    {
        /// <summary>
        /// Get the files from cache. If not present then load from assets json
        /// </summary>
        /// <returns>Locally Cached files</returns>
        MessagingAssetsDto GetCachedAssets();

        /// <summary>
        /// Download messaging assets from s3 and pass it to presenter for display
        /// </summary>
        Task PopulateAssets(RegistrationInfo regInfo);
    }
}
