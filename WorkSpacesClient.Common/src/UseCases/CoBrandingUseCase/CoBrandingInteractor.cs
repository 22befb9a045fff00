namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    using System;
    using System.Net;
    using System.Threading.Tasks;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;

    /// <summary>
    /// Keeps one cached copy of the branding assets. It prefers the co-branded assets and falls
    /// back to the defaults on any failure.
    /// </summary>
    public class CoBrandingInteractor : ICobrandingInteractor
    {
        private readonly ICoBrandingGateway _coBrandingGateway;

        /// <summary>
        /// Gets cached assets. Sync method, must call PopulateAssets before starting integration points so asset is populated with latest data
        /// Assets are typically consumed before/after a WS connection for branding purposes
        /// We want them consumed quickly upon a click/tap action so the consumers wont benefit from populating it upon click.
        /// Consumers can also use default assets until cached assets are poulated
        /// </summary>
        /// <returns></returns>
        private PlatformWsAssetsDto CachedAssets { get; set; }

        public CoBrandingInteractor(ICoBrandingGateway coBrandingGateway)
        {
            this._coBrandingGateway = coBrandingGateway;
        }

        public PlatformWsAssetsDto GetCachedAssets()
        {
            return this.CachedAssets;
        }

        public async Task PopulateAssets()
        {
            var headers = await this._coBrandingGateway.GetCoBrandingJsonFileHeadersAsync().ConfigureAwait(continueOnCapturedContext: false);
            // Only an HTTP 200 on the header request counts as co-branded. Any other status, or no
            // headers at all, goes straight to the defaults.
            if (this.IsClientCoBranded(headers))
            {
                try
                {
                    this.CachedAssets = await this.GetCoBrandedAssets(headers);
                    return;
                }
                catch (Exception e)
                {
                    // Swallowed on purpose so the default assets get loaded below. A failure while
                    // loading the defaults still propagates to the caller.
                    Log.Warning("Defaulting to default assets. Error while getting co-branding assets: {0}.", e.Message);
                }
            }

            this.CachedAssets = await this._coBrandingGateway.GetDefaultAssetsMetaData();
        }

        private async Task<PlatformWsAssetsDto> GetCoBrandedAssets(FileDownloadHeaderResult headerResult)
        {
            PlatformWsAssetsDto platformWsAssets = null;
            if (this._coBrandingGateway.ShouldCoBrandedAssetsRefreshLocally(headerResult))
            {
                platformWsAssets = await this.DownloadAndUpdateCoBrandingAssets();
                // A failed image download leaves IsCoBranded false. The flow then falls through
                // and rereads the local JSON, which still says co-branded.
                if (platformWsAssets != null && platformWsAssets.IsCoBranded)
                {
                    return platformWsAssets;
                }
            }

            // if we don't need to refresh locally -> gets the existing local dto
            platformWsAssets = await this._coBrandingGateway.GetCoBrandingAssetsMetaData();
            // The local JSON may lack an IsCoBranded value, so the flag is forced to true on this
            // path.
            platformWsAssets.IsCoBranded = true;
            return platformWsAssets;
        }

        // This is the flow that downloads co-branded assets (only when remote file has changed)
        private async Task<PlatformWsAssetsDto> DownloadAndUpdateCoBrandingAssets()
        {
            PlatformWsAssetsDto platformWsAssets = null;
            var result = await this._coBrandingGateway.DownloadAndSaveCoBrandingJsonFileAsync().ConfigureAwait(continueOnCapturedContext: false);

            // Null tells GetCoBrandedAssets to fall back to the files already on disk.
            if (!result)
            {
                return null;
            }

            // read from (on disk) file
            platformWsAssets = await this._coBrandingGateway.GetCoBrandingAssetsMetaData();
            platformWsAssets.IsCoBranded = await this._coBrandingGateway.DownloadAndSaveCoBrandingImages(platformWsAssets).ConfigureAwait(continueOnCapturedContext: false);

            return platformWsAssets;
        }

        private bool IsClientCoBranded(FileDownloadHeaderResult headerResult)
        {
            if (headerResult is null)
            {
                return false;
            }

            if (headerResult.StatusCode == HttpStatusCode.OK)
            {
                return true;
            }

            return false;
        }
    }
}
