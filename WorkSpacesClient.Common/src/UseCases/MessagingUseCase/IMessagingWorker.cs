/*
 * Declares reading messaging assets and a hash from a file path.
 */
namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    public interface IMessagingWorker
    {
        MessagingWsAssets GetMessagingWsAssets(string filePath);
        string ComputeMD5Hash(string filePath);
    }
}
