using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    /// <summary>
    /// Entry point for co-branding. It reads cached assets synchronously and refreshes the UI
    /// asynchronously.
    /// </summary>
    public interface ICobrandingInteractor
    {
        //Self contained function to retireve Cached Assets
        PlatformWsAssetsDto GetCachedAssets();

        // Main driver function to populate UI
        Task PopulateAssets();
    }
}
