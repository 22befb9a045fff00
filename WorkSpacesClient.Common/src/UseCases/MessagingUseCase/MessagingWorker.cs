/*
 * Deserializes a messaging JSON file, read through the injected file reader, into
 * MessagingWsAssets, and computes an MD5 hash for a given path.
 */
using Newtonsoft.Json;
using WorkSpacesClient.Common.Services.Storage;

namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    public class MessagingWorker : IMessagingWorker
    {
        WSAssetFile _messagingAssetFile;
        private readonly IFile _fileReader;

        public MessagingWorker(IFile fileReader)
        {
            _fileReader = fileReader;
        }
        public MessagingWsAssets GetMessagingWsAssets(string filePath)
        {
            // .Result blocks until the asynchronous read finishes; malformed JSON surfaces as a
            // Newtonsoft exception.
            return JsonConvert.DeserializeObject<MessagingWsAssets>(_fileReader.ReadFileAsync(filePath).Result);
        }

        public string ComputeMD5Hash(string filePath)
        {
            // Each call replaces the stored asset file, so the field holds only the most recently
            // hashed path.
            _messagingAssetFile = new WSAssetFile(filePath);
            return _messagingAssetFile.ComputeMD5Hash();
        }
    }

}
