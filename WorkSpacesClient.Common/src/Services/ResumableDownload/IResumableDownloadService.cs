using System;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Services.ResumableDownload
{
    /// <summary>
    /// Represents the current state of a download operation.
    /// </summary>
    public enum DownloadState
    {
        /// <summary>
        /// The download operation is initializing.
        /// </summary>
        Starting,

        /// <summary>
        /// Actively downloading chunks.
        /// </summary>
        Downloading,

        /// <summary>
        /// Temporarily stalled, waiting to retry.
        /// </summary>
        Retrying,

        /// <summary>
        /// Successfully completed.
        /// </summary>
        Completed,

        /// <summary>
        /// Failed permanently.
        /// </summary>
        Failed
    }

    /// <summary>
    /// Provides resumable download functionality with chunk-level resilience, progress tracking, and retry logic.
    /// </summary>
    public interface IResumableDownloadService
    {
        /// <summary>
        /// Downloads a file from the specified URL with support for resuming interrupted downloads and progress reporting.
        /// </summary>
        /// <param name="url">The URL of the file to download.</param>
        /// <param name="destinationPath">The local file path where the downloaded file will be saved.</param>
        /// <param name="maxInitialDelayMinutes">Maximum time in minutes to wait stalled before giving up.</param>
        /// <param name="installerSizeBytes">Expected size of the download in bytes.</param>
        /// <param name="maxDownloadBytesPerSecond">Maximum download speed in bytes per second for throttling.</param>
        /// <param name="progress">Optional progress reporter that receives download progress updates and status messages.</param>
        /// <param name="cancellationToken">Token that can be used to cancel the download operation.</param>
        /// <returns>A task representing the asynchronous download operation.</returns>
        Task<DownloadResult> DownloadAsync(
            string url,
            string destinationPath,
            int? maxInitialDelayMinutes = null,
            long? installerSizeBytes = null,
            long? maxDownloadBytesPerSecond = null,
            IProgress<DownloadProgress> progress = null,
            CancellationToken cancellationToken = default);
    }
}
