using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    /// <summary>
    /// File-level helpers for co-branding: reading the cached assets JSON and hashing files so that
    /// cached copies can be compared.
    /// </summary>
    public interface ICoBrandingWorker
    {
        /// <summary>
        /// As cobrandingObj is json object, get it from the cobrandingObj directory and wrap it in the dto
        /// </summary>
        /// <returns>WsAssets</returns>
        Task<WsAssets?> GetWsAssetsDto(string filePath);

        /// <summary>
        /// Returns the MD5 hash of the file at the given path, used only to compare file contents
        /// and not for security.
        /// </summary>
        string ComputeMD5Hash(string filePath);
    }
}
