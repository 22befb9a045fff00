/*
 * Models for a resumable download: DownloadProgress is an immutable progress snapshot,
 * DownloadProgressInfo is a settable record whose properties can be saved and read back to resume,
 * and DownloadResult reports the outcome. A result counts as successful exactly when it carries no
 * failure reason.
 */
using System;

namespace WorkSpacesClient.Common.Services.ResumableDownload
{
    /// <summary>
    /// Current download progress
    /// </summary>
    public class DownloadProgress
    {
        public long BytesDownloaded { get; }
        public long TotalBytes { get; }
        public int CurrentAttempt { get; }
        public DownloadState State { get; }

        public DownloadProgress(long bytesDownloaded, long totalBytes, int currentAttempt, DownloadState state)
        {
            BytesDownloaded = bytesDownloaded;
            TotalBytes = totalBytes;
            CurrentAttempt = currentAttempt;
            State = state;
        }
    }

    /// <summary>
    /// Persistent progress information for resume capability
    /// </summary>
    public class DownloadProgressInfo
    {
        public string ETag { get; set; }
        public long TotalBytes { get; set; }
        public long BytesDownloaded { get; set; }
        public string Url { get; set; }
        public DateTimeOffset LastUpdated { get; set; }
        /// <summary>
        /// Nullable, unlike LastUpdated, so a record can exist without a first-start time.
        /// </summary>
        public DateTimeOffset? DownloadFirstStarted { get; set; }
    }

    /// <summary>
    /// Result of a download operation
    /// </summary>
    public class DownloadResult
    {
        public bool Success { get; }
        public string FilePath { get; }
        public string ErrorMessage { get; }
        public int TotalAttempts { get; }
        public bool IsResume { get; }
        public long BytesAlreadyDownloaded { get; }
        public double? DownloadDurationSeconds { get; }
        public DownloadFailureReason FailureReason { get; }

        /// <summary>
        /// Only totalAttempts is required; every other argument has a default, so new
        /// DownloadResult(1) is a successful result with a null path.
        /// </summary>
        public DownloadResult(
            int totalAttempts,
            DownloadFailureReason failureReason = null,
            string filePath = null,
            string errorMessage = null,
            bool isResume = false,
            long bytesAlreadyDownloaded = 0,
            double? downloadDurationSeconds = null)
        {
            FailureReason = failureReason;
            TotalAttempts = totalAttempts;
            FilePath = filePath;
            ErrorMessage = errorMessage;
            // Success depends only on failureReason: a result with an error message but no failure
            // reason still reports success, and the file path is not checked.
            Success = failureReason == null;

            IsResume = isResume;
            BytesAlreadyDownloaded = bytesAlreadyDownloaded;
            DownloadDurationSeconds = downloadDurationSeconds;
        }
    }
}
