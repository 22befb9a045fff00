using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;

namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    /// <summary>
    /// Keeps the in-app messaging assets current and caches the result for later reads. Callers
    /// always get defaults when no remote copy could be used.
    /// </summary>
    public class MessagingInteractor : IMessagingInteractor
    {
        private readonly IMessagingGateway _messagingGateway;
        private readonly IFileDownloadWorker _fileDownloadWorker;

        private const string DefaultAssetJsonFile = "wsMessagings.json";

        private readonly AssetData _assetData;
        private readonly WSAssetPathProvider _wsAssetPathProvider;

        public MessagingAssetsDto CachedAssets { get; private set; }

        public MessagingInteractor(IFileDownloadWorker fileDownloadWorker, IMessagingGateway messagingGateway, AssetData assetData, WSAssetPathProvider wsAssetPathProvider)
        {
            this._fileDownloadWorker = fileDownloadWorker;
            this._messagingGateway = messagingGateway;
            this._assetData = assetData;
            this._wsAssetPathProvider = wsAssetPathProvider;
        }

        /// <summary>
        /// A null registration yields a context with IsValid false and all paths null. The header
        /// and download helpers check that flag instead of the paths.
        /// </summary>
        private MessagingContext GetMessagingContext(RegistrationInfo regInfo)
        {
            bool isValid = false;
            string remoteBucket = null;
            Uri remoteJsonUrl = null;
            string localJsonFolder = null;
            string localJsonPath = null;

            if (regInfo != null)
            {
                isValid = true;
                remoteBucket = _wsAssetPathProvider.GetRemoteMessagingBucket(regInfo, WSAssetTypes.Messaging);
                // Path.Combine inserts the platform separator, so the URL joins bucket and file
                // name with whatever separator the host uses.
                remoteJsonUrl = new Uri(Path.Combine(remoteBucket, DefaultAssetJsonFile));
                localJsonFolder = _wsAssetPathProvider.GetLocalMessagingJsonFolder(regInfo, WSAssetTypes.Messaging);
                localJsonPath = Path.Combine(localJsonFolder, DefaultAssetJsonFile);
            }

            return new MessagingContext(remoteBucket, remoteJsonUrl, localJsonFolder, localJsonPath, isValid);
        }

        /// <summary>
        /// Before PopulateAssets has run, this returns the gateway defaults without caching them.
        /// </summary>
        public MessagingAssetsDto GetCachedAssets()
        {
            if (CachedAssets == null)
            {
                // It means we never populated the assets. Hence, we can just use default assets
                return _messagingGateway.GetDefaultAssetsMetaData();
            }
            return CachedAssets;
        }

        /// <summary>
        /// Retrieves the http header for the file being passed in. This is used to verify whether to fetch messaging files from remote
        /// </summary>
        private async Task<FileDownloadHeaderResult> GetMessagingJsonFileHeadersAsync(MessagingContext messagingContext)
        {
            // Returns null rather than throwing. HasMessage treats null as nothing to fetch, so an
            // invalid context leaves the defaults in place.
            if (!messagingContext.IsValid)
            {
                Log.Error("Failed to get json file header");
                return null;
            }
            
            return await _fileDownloadWorker.GetFileHeadersAsync(messagingContext.RemoteJsonUrl).ConfigureAwait(false);
        }

        /// <summary>
        /// Retrieves the json files for all relevant messaging assets and modify the object accordingly.
        /// No modification would be done if the assets are not able to retrieve
        /// </summary>
        public async Task PopulateAssets(RegistrationInfo regInfo)
        {
            // This purpose of this async function is to be used as "fire-and-forget". Do not return any values
            // This populated assets will be cached in this object (e.g CachedAssets) for the next time user brings up the messages

            CachedAssets = _messagingGateway.GetDefaultAssetsMetaData();

            if (regInfo == null)
            {
                // This throws out of a fire-and-forget task, so the fault lands on the returned
                // Task. The caller sees it only if it observes that Task.
                throw new ArgumentException("Failed to get messaging asset metadata");
            }

            MessagingContext messagingContext = GetMessagingContext(regInfo);

            var headerResult = await GetMessagingJsonFileHeadersAsync(messagingContext).ConfigureAwait(false);

            // Only a 200 header reply leads to a fetch. Any other status, or no reply, keeps the
            // defaults.
            if (HasMessage(headerResult))
            {
                try
                {
                    // Both steps sit inside the try, so if either the fetch or the CSS endpoint
                    // lookup throws, CachedAssets keeps the defaults set above.
                    CachedAssets = await GetAndSaveMessageAssets(headerResult, messagingContext);

                    var endpoint = _wsAssetPathProvider.GetCssEndpoint(regInfo, WSAssetTypes.Messaging);
                    CachedAssets.MessagingStyleCssEndpoint = endpoint;
                }
                catch (Exception ex)
                {
                    Log.Warning("Defaulting to default assets. Error while getting message assets: {0}.", ex.Message);
                }
            }
        }

        /// <summary>
        ///  Determines whether local messaging assets should be refreshed
        /// </summary>
        private bool ShouldMessagingAssetsRefreshLocally(FileDownloadHeaderResult headerResult, MessagingContext messagingContext)
        {
            var remoteEtag = headerResult.ETag;
            // .Value throws when the header has no last-modified date. PopulateAssets catches that
            // and keeps the defaults.
            var remoteLastModified = headerResult.LastUpdated.Value;
            return _assetData.ShouldRefresh(remoteEtag, remoteLastModified, messagingContext.LocalJsonPath);
        }

        /// <summary>
        /// This method retrieves all the relevant messaging assets asynchronously if they are a newer version on the remote server
        /// Otherwise, returns the messaging assets from the local store
        /// </summary>
        private async Task<MessagingAssetsDto> GetAndSaveMessageAssets(FileDownloadHeaderResult headerResult, MessagingContext messagingContext)
        {
            // A fresh download is used only when it parsed and has messages. In every other case
            // the local file is read, which may hold an earlier download.
            MessagingAssetsDto WsMessagingAssets = null;

            if (ShouldMessagingAssetsRefreshLocally(headerResult, messagingContext))
            {
                WsMessagingAssets = await DownloadAndUpdateMessagingAssets(messagingContext);

                if (WsMessagingAssets != null && WsMessagingAssets.HasMessage)
                {
                    return WsMessagingAssets;
                }
            }
            WsMessagingAssets = _messagingGateway.GetMessagingAssetsMetaData(messagingContext.LocalJsonPath);

            return WsMessagingAssets;
        }

        /// <summary>
        /// Downloads remote json and write it to the local path
        /// </summary>
        private async Task<bool> DownloadAndSaveMessagingJsonFileAsync(MessagingContext messagingContext)
        {
            if (!messagingContext.IsValid)
            {
                Log.Error("Failed to download messaging json");
                return false;
            }

            // Saves the file under the same name that LocalJsonPath points to, so the following
            // read picks up the new copy.
            return await _fileDownloadWorker.DownloadAndSaveFileAsync(messagingContext.RemoteJsonUrl, DefaultAssetJsonFile, messagingContext.LocalJsonFolder).ConfigureAwait(false);
        }

        /// <summary>
        /// This method downloads a new remote json and gets the WSAssets from that json.
        /// </summary>
        private async Task<MessagingAssetsDto> DownloadAndUpdateMessagingAssets(MessagingContext messagingContext)
        {
            MessagingAssetsDto messagingAssets = null;

            if (await DownloadAndSaveMessagingJsonFileAsync(messagingContext).ConfigureAwait(false))
            {
                messagingAssets = _messagingGateway.GetMessagingAssetsMetaData(messagingContext.LocalJsonPath);
            }
            return messagingAssets;
        }

        /// <summary>
        /// Does this file header result have messages
        /// </summary>
        private bool HasMessage(FileDownloadHeaderResult headerResult)
        {
            // Only a non-null result with HTTP 200 counts as having messages.
            return headerResult != null && headerResult.StatusCode == HttpStatusCode.OK;
        }
    }
}
