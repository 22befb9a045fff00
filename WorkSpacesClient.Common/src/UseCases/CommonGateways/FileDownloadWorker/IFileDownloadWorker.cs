using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker
{
    /// <summary>
    /// HTTP file download helper. Header checks let callers skip a download when the cached copy
    /// matches.
    /// </summary>
    public interface IFileDownloadWorker
    {
        /// <summary>
        /// Download a file from the given address
        /// </summary>
        /// <param name="address"></param>
        /// <returns> IFileDownloadResult </returns>
        Task<FileDownloadResult> DownloadFileAsync(Uri address);

        /// <summary>
        /// Retrieves FileDownloadResult from given address.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        Task<FileDownloadHeaderResult> GetFileHeadersAsync(Uri address);

        /// <summary>
        /// Download and save a file from the given address
        /// </summary>
        /// <param name="address"></param>
        /// <returns> IFileDownloadResult </returns>
        Task<bool> DownloadAndSaveFileAsync(Uri address, string destinationFileName, string destinationFolder);
    }
}
