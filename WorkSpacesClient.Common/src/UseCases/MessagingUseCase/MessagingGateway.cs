/*
 * Resolves the client's messaging text by having a worker read an asset index from a local JSON
 * path, taking its first entry and mapping it into a MessagingAssetsDto with HasMessage set.
 * GetDefaultAssetsMetaData supplies the no-message fallback instead. MessagingContext bundles
 * remote and local locations with a validity flag, but the gateway takes a bare path rather than
 * that object. Any failure while reading or mapping is logged and rethrown to the caller.
 */
using System;
using System.Linq;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    public class MessagingContext
    {
        public Uri RemoteJsonUrl { get; }
        public string RemoteBucket { get; }

        public string LocalJsonFolder { get; }
        public string LocalJsonPath { get; }

        public bool IsValid { get; }

        public MessagingContext(string remoteBucket, Uri remoteJSONUrl, string localJsonFolder, string localJsonPath, bool isValid)
        {
            this.RemoteJsonUrl = remoteJSONUrl;
            this.RemoteBucket = remoteBucket;
            this.LocalJsonFolder = localJsonFolder;
            this.LocalJsonPath = localJsonPath;
            this.IsValid = isValid;
        }
    }
    public class MessagingGateway : IMessagingGateway
    {
        private readonly IMessagingWorker _messagingWorker;

        public MessagingGateway(IMessagingWorker messagingWorker)
        {
            _messagingWorker = messagingWorker;
        }

        private MessagingDescription GetWsAssets(string LocalJsonPath)
        {

            var messagingWsAssets = _messagingWorker.GetMessagingWsAssets(LocalJsonPath);
            // Only the first index entry is used. An empty index gives null here, so
            // TransformToDto's dereference throws, and that exception is logged and rethrown.
            return messagingWsAssets.Index.FirstOrDefault();
        }

        public MessagingAssetsDto GetMessagingAssetsMetaData(string LocalJSONPath)
        {
            // Only null is rejected up front; an empty string still goes to the worker.
            if (LocalJSONPath == null)
            {
                throw new ArgumentException("Failed to get messaging asset metadata because local json path is not valid");
            }
            try
            {
                var ws = GetWsAssets(LocalJSONPath);
                return TransformToDto(ws);
            }
            catch (Exception ex)
            {

                Log.Error($"Exception while trying to get messaging assets for the current platform: {ex}");
                // Bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public MessagingAssetsDto GetDefaultAssetsMetaData()
        {
            return new MessagingAssetsDto
            {
                 
                 HasMessage = false,
                 MessagingDescription = ""
            };
        }

        private MessagingAssetsDto TransformToDto(MessagingDescription MessagingDescription)
        {
            return new MessagingAssetsDto
            {
                HasMessage = true,
                MessagingDescription = MessagingDescription.Content,
                MessagingStyleCssEndpoint = null,
               
            };
        }
    }
}
