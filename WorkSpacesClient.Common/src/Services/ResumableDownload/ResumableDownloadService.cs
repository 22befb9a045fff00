/*
 * Downloads a file over HTTP into a ".partial" file beside the destination and keeps a JSON
 * ".progress" file next to it, so an interrupted transfer can carry on later with a range request.
 * DownloadAsync runs a bounded retry loop. Each attempt fetches metadata, decides between resuming
 * and starting over through TryLoadResumeContext, checks disk space, then streams through
 * DownloadFreshAsync or DownloadWithRangeAsync into StreamToFileAsync. That method rate-limits
 * each chunk and rewrites the progress file at most about once a second. On success the partial
 * file is renamed to the destination; failures are classified into DownloadFailureReason values
 * that decide whether to retry, and when retries run out the partial files are left for a later
 * call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.Services.ResumableDownload
{
    /// <summary>
    /// Downloads files with automatic resume capability and exponential backoff
    /// </summary>
    public class ResumableDownloadService : IResumableDownloadService
    {
        /// <summary>
        /// Appended to the destination path to name the file that receives bytes until the download
        /// is finalized.
        /// </summary>
        private const string PartialFileSuffix = ".partial";
        /// <summary>
        /// Appended to the destination path to name the JSON file holding a serialized
        /// DownloadProgressInfo; resuming needs both this file and the partial file.
        /// </summary>
        private const string ProgressFileSuffix = ".progress";
        /// <summary>
        /// Minimum gap between progress-file writes and progress reports inside the streaming loop.
        /// </summary>
        private const int ProgressUpdateIntervalSeconds = 1;

        private readonly IResumableHttpClient _httpClient;
        private readonly IFileSystem _fileSystem;
        private readonly IDiskSpaceChecker _diskSpaceChecker;
        private readonly IDelayProvider _delayProvider;
        private readonly IJitterGenerator _jitterGenerator;
        /// <summary>
        /// Supplies MaxRetries, BaseDelay, MaxJitterMilliseconds and BufferSize for the retry loop
        /// and the read buffer.
        /// </summary>
        private readonly RetryConfiguration _retryConfig;

        public ResumableDownloadService(
            IResumableHttpClient httpClient,
            IFileSystem fileSystem,
            IDiskSpaceChecker diskSpaceChecker,
            IDelayProvider delayProvider,
            IJitterGenerator jitterGenerator,
            RetryConfiguration retryConfig = null)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            _fileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
            _diskSpaceChecker = diskSpaceChecker ?? throw new ArgumentNullException(nameof(diskSpaceChecker));
            _delayProvider = delayProvider ?? throw new ArgumentNullException(nameof(delayProvider));
            _jitterGenerator = jitterGenerator ?? throw new ArgumentNullException(nameof(jitterGenerator));
            // A null configuration is replaced by a default RetryConfiguration, so _retryConfig is
            // never null.
            _retryConfig = retryConfig ?? new RetryConfiguration();
        }

        /// <inheritdoc />
        public async Task<DownloadResult> DownloadAsync(
            string url,
            string destinationPath,
            int? maxInitialDelayMinutes = null,
            long? installerSizeBytes = null,
            long? maxDownloadBytesPerSecond = null,
            IProgress<DownloadProgress> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentNullException(nameof(url));
            }

            if (string.IsNullOrWhiteSpace(destinationPath))
            {
                throw new ArgumentNullException(nameof(destinationPath));
            }

            // The rate limiter is created once per call and shared by every attempt, so throttling
            // carries across retries.
            var rateLimitBytesPerSec = maxDownloadBytesPerSecond ?? DownloadPolicy.MaxDownloadBytesPerSecond;
            var rateLimiter = new PerChunkRateLimiter(rateLimitBytesPerSec, _delayProvider);

            // Stands in for the total size whenever the server metadata carries no ContentLength;
            // it drives the disk check and progress percentages in that case.
            var effectiveInstallerSizeFallback = installerSizeBytes ?? DiskSpaceConstants.FallbackInstallerSize;
            Log.Info(
                $"Download config: rateLimitBytesPerSec={rateLimitBytesPerSec}, " +
                $"installerSizeFallback={effectiveInstallerSizeFallback / (1024 * 1024)}MB, " +
                $"sources=[rate:{(maxDownloadBytesPerSecond.HasValue ? "feed" : "default")}, " +
                $"size:{(installerSizeBytes.HasValue ? "feed" : "default")}]");

            // Both side files sit beside the destination, e.g. "setup.exe" gives
            // "setup.exe.partial" and "setup.exe.progress".
            var partialPath = destinationPath + PartialFileSuffix;
            var progressPath = destinationPath + ProgressFileSuffix;

            var totalAttempts = 0;
            var isResume = false;
            // These survive between attempts so a failure result can report whether the last
            // attempt was a resume and how much was already on disk.
            var bytesAlreadyDownloaded = 0L;
            var downloadStartedEmitted = false;

            // Wall-clock start of the whole download; taken from the progress file on resume so
            // the reported duration spans earlier calls too.
            DateTimeOffset? downloadFirstStarted = null;

            // With MaxRetries of 3 this runs attempts 0 to 3, that is four tries, and
            // totalAttempts reports 1 to 4.
            for (var attempt = 0; attempt <= _retryConfig.MaxRetries; attempt++)
            {
                totalAttempts = attempt + 1;

                try
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    progress?.Report(new DownloadProgress(0, 0, totalAttempts, DownloadState.Starting));

                    // Metadata is fetched on every attempt so each retry sees the current length,
                    // ETag and range support.
                    var metadata = await _httpClient.GetMetadataAsync(url, cancellationToken).ConfigureAwait(false);
                    var totalBytes = metadata.ContentLength ?? effectiveInstallerSizeFallback;

                    // May delete the partial and progress files when they cannot be trusted, in
                    // which case a fresh context comes back.
                    var resumeContext = TryLoadResumeContext(partialPath, progressPath, metadata, url);
                    isResume = resumeContext.IsResume;
                    bytesAlreadyDownloaded = resumeContext.BytesDownloaded;

                    if (resumeContext.IsResume && resumeContext.DownloadFirstStarted.HasValue)
                    {
                        downloadFirstStarted = resumeContext.DownloadFirstStarted.Value;
                    }

                    // The random start delay applies only on the first attempt of a download that
                    // is not a resume, so retries and resumed downloads begin at once.
                    if (!resumeContext.IsResume && attempt == 0)
                    {
                        var maxInitialDelayMinutesValue = maxInitialDelayMinutes ?? DownloadPolicy.DefaultDownloadMaxDelayMinutes;
                        // Minutes are turned into milliseconds in int arithmetic; for example 30
                        // minutes gives 30 * 60 * 1000 = 1,800,000 ms as the upper bound handed to
                        // the jitter generator.
                        var maxInitialDelayMs = maxInitialDelayMinutesValue * 60 * 1000;
                        var initialDelayMs = _jitterGenerator.GetRandomJitterMs(maxInitialDelayMs);

                        if (initialDelayMs > 0)
                        {
                            Log.Info(
                                $"Applying initial delay: {initialDelayMs / 1000}s (max={maxInitialDelayMinutesValue}min, source={(maxInitialDelayMinutes.HasValue ? "feed" : "default")})");
                            await _delayProvider.DelayAsync(
                                TimeSpan.FromMilliseconds(initialDelayMs),
                                cancellationToken).ConfigureAwait(false);

                            // The wait can be long, so metadata is fetched again to size the
                            // download by what the server offers now; the resume context from
                            // before the wait is kept as it is.
                            metadata = await _httpClient.GetMetadataAsync(url, cancellationToken).ConfigureAwait(false);
                            totalBytes = metadata.ContentLength ?? effectiveInstallerSizeFallback;
                        }
                    }

                    // The DownloadStarted metric is sent once per call, on the first attempt that
                    // gets this far, not on each retry.
                    if (!downloadStartedEmitted)
                    {
                        // Keeps a start time loaded from the progress file; otherwise the current
                        // time is used.
                        downloadFirstStarted ??= DateTimeOffset.UtcNow;
                        Metric.Emit(
                            Operation.DownloadUpdate,
                            MetricName.DownloadStarted,
                            1,
                            new KeyValuePair<Dimension, string>(Dimension.IsResume, isResume.ToString()),
                            new KeyValuePair<Dimension, string>(Dimension.BytesAlreadyDownloaded, bytesAlreadyDownloaded.ToString()));
                        downloadStartedEmitted = true;
                    }

                    // Passes the bytes already on disk along with the total size, so the checker
                    // can count the existing partial data; the fixed headroom is set inside
                    // CheckDiskSpace.
                    var diskCheck = CheckDiskSpace(destinationPath, totalBytes, resumeContext.BytesDownloaded);
                    // Not enough space ends the call at once with no retry, and the result does
                    // not report a resume.
                    if (!diskCheck.HasSufficientSpace)
                    {
                        Log.Warning(
                            $"Insufficient disk space on {diskCheck.DrivePath}: " +
                            $"available={diskCheck.AvailableBytes / 1024 / 1024}MB, " +
                            $"required={diskCheck.RequiredBytes / 1024 / 1024}MB, " +
                            $"shortfall={diskCheck.ShortfallBytes / 1024 / 1024}MB");
                        Metric.Emit(
                            Operation.DownloadUpdate,
                            MetricName.DownloadSkippedInsufficientDiskSpace,
                            1,
                            new KeyValuePair<Dimension, string>(Dimension.RequiredBytes, diskCheck.RequiredBytes.ToString()),
                            new KeyValuePair<Dimension, string>(Dimension.AvailableBytes, diskCheck.AvailableBytes.ToString()),
                            new KeyValuePair<Dimension, string>(Dimension.ShortfallBytes, diskCheck.ShortfallBytes.ToString()),
                            new KeyValuePair<Dimension, string>(Dimension.DrivePath, diskCheck.DrivePath ?? string.Empty));
                        return new DownloadResult(
                            totalAttempts,
                            new DownloadFailureReason(DownloadFailureType.InsufficientDiskSpace),
                            null,
                            $"Insufficient disk space: need {diskCheck.RequiredBytes / 1024 / 1024}MB, " +
                            $"have {diskCheck.AvailableBytes / 1024 / 1024}MB",
                            false,
                            0);
                    }

                    progress?.Report(new DownloadProgress(
                        resumeContext.BytesDownloaded,
                        totalBytes,
                        totalAttempts,
                        DownloadState.Downloading));

                    // The choice between the two paths was already made by TryLoadResumeContext; a
                    // context that reached here as a resume has a matching URL, a file size that
                    // agrees with the progress record, and server range support.
                    if (resumeContext.IsResume)
                    {
                        Log.Info($"Resuming download from byte {resumeContext.BytesDownloaded} of {totalBytes}");
                        await DownloadWithRangeAsync(
                            url,
                            partialPath,
                            progressPath,
                            resumeContext,
                            totalBytes,
                            totalAttempts,
                            rateLimiter,
                            progress,
                            cancellationToken).ConfigureAwait(false);
                    }
                    else
                    {
                        Log.Info($"Starting fresh download: {totalBytes / 1024 / 1024}MB");
                        await DownloadFreshAsync(
                            url,
                            partialPath,
                            progressPath,
                            metadata,
                            totalBytes,
                            totalAttempts,
                            rateLimiter,
                            progress,
                            cancellationToken).ConfigureAwait(false);
                    }

                    // Checked only when the server gave a length. A mismatch raises an IOException
                    // whose HResult is the default one and whose message has none of the space or
                    // connection phrases, so ClassifyIOException reports it as DiskError.
                    var finalSize = _fileSystem.GetFileSize(partialPath);
                    if (metadata.ContentLength.HasValue && finalSize != metadata.ContentLength.Value)
                    {
                        throw new IOException(
                            $"Downloaded file size {finalSize} does not match expected {metadata.ContentLength.Value}");
                    }

                    // Runs only after the size check has passed, so a short or overlong partial
                    // file is never renamed to the destination.
                    FinalizeDownload(partialPath, progressPath, destinationPath);

                    progress?.Report(new DownloadProgress(
                        totalBytes,
                        totalBytes,
                        totalAttempts,
                        DownloadState.Completed));

                    Log.Info($"Download completed successfully: {destinationPath}");

                    // Duration stays null only if no start time was ever set; in practice the ??=
                    // earlier sets it before any download starts.
                    var downloadDurationSecs = downloadFirstStarted.HasValue
                        ? (DateTimeOffset.UtcNow - downloadFirstStarted.Value).TotalSeconds
                        : (double?)null;
                    if (downloadDurationSecs.HasValue)
                    {
                        Log.Info($"Download duration (wall-clock): {downloadDurationSecs.Value:F1}s");
                    }

                    return new DownloadResult(
                        totalAttempts,
                        null,
                        destinationPath,
                        null,
                        isResume,
                        bytesAlreadyDownloaded,
                        downloadDurationSecs);
                }
                catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                {
                    Log.Info("Download cancelled by caller");
                    return new DownloadResult(
                        totalAttempts,
                        new DownloadFailureReason(DownloadFailureType.Cancelled),
                        null,
                        "Download was cancelled",
                        isResume,
                        bytesAlreadyDownloaded);
                }
                catch (Exception ex)
                {
                    // Classification decides both the reported reason and whether another attempt
                    // is allowed.
                    var failureReason = ClassifyException(ex);

                    Log.Warning($"Download attempt {totalAttempts} failed: {failureReason.FailureType} - {ex.Message}");

                    // A failure that is not retriable ends the call at once, even when attempts
                    // remain.
                    if (!failureReason.IsRetriableNextCycle())
                    {
                        progress?.Report(new DownloadProgress(0, 0, totalAttempts, DownloadState.Failed));
                        return new DownloadResult(
                            totalAttempts,
                            failureReason,
                            null,
                            ex.Message,
                            isResume,
                            bytesAlreadyDownloaded);
                    }

                    // On the last allowed attempt a retriable failure returns without deleting
                    // anything, so a later call can resume from the partial file.
                    if (attempt >= _retryConfig.MaxRetries)
                    {
                        Log.Warning($"All {totalAttempts} attempts exhausted. Partial files preserved for next cycle.");
                        progress?.Report(new DownloadProgress(0, 0, totalAttempts, DownloadState.Failed));
                        return new DownloadResult(
                            totalAttempts,
                            failureReason,
                            null,
                            ex.Message,
                            isResume,
                            bytesAlreadyDownloaded);
                    }

                    // The delay grows with the zero-based attempt index; see
                    // CalculateBackoffDelayMs.
                    var delayMs = CalculateBackoffDelayMs(attempt);
                    Log.Info($"Retrying in {delayMs}ms (attempt {totalAttempts} of {_retryConfig.MaxRetries + 1})");

                    Metric.Emit(
                        Operation.DownloadUpdate,
                        MetricName.DownloadRetryAttempt,
                        1,
                        new KeyValuePair<Dimension, string>(Dimension.AttemptNumber, totalAttempts.ToString()),
                        new KeyValuePair<Dimension, string>(Dimension.RetryReason, failureReason.GetErrorCode()),
                        new KeyValuePair<Dimension, string>(Dimension.RetryDelayMs, delayMs.ToString()),
                        new KeyValuePair<Dimension, string>(Dimension.BytesDownloaded, GetBytesDownloadedFromPartial(partialPath).ToString()));

                    progress?.Report(new DownloadProgress(0, 0, totalAttempts, DownloadState.Retrying));
                    // This wait runs inside the catch block, so a cancellation during it is not
                    // caught by the handlers above and leaves DownloadAsync as an
                    // OperationCanceledException.
                    await _delayProvider.DelayAsync(
                        TimeSpan.FromMilliseconds(delayMs),
                        cancellationToken).ConfigureAwait(false);
                }
            }

            // Every path through the loop body returns or retries, so this is reached only if the
            // loop ends without any attempt returning.
            return new DownloadResult(
                totalAttempts,
                new DownloadFailureReason(DownloadFailureType.UnexpectedError),
                null,
                "Download loop exited unexpectedly",
                isResume,
                bytesAlreadyDownloaded);
        }

        /// <summary>
        /// Starts from byte zero: any leftover side files are removed first, so the write stream
        /// begins on a new, empty partial file.
        /// </summary>
        private async Task DownloadFreshAsync(
            string url,
            string partialPath,
            string progressPath,
            DownloadMetadata metadata,
            long totalBytes,
            int currentAttempt,
            IDownloadRateLimiter rateLimiter,
            IProgress<DownloadProgress> progress,
            CancellationToken cancellationToken)
        {
            CleanupPartialFiles(partialPath, progressPath);

            using (var responseStream = await _httpClient.GetStreamAsync(url, cancellationToken).ConfigureAwait(false))
            using (var fileStream = _fileSystem.OpenWrite(partialPath))
            {
                // The ETag saved here is what a later TryLoadResumeContext compares against the
                // server to detect that the file has changed.
                var progressInfo = new DownloadProgressInfo
                {
                    ETag = metadata.ETag,
                    TotalBytes = totalBytes,
                    BytesDownloaded = 0,
                    Url = url,
                    LastUpdated = DateTimeOffset.UtcNow,
                    DownloadFirstStarted = DateTimeOffset.UtcNow
                };

                // The progress file is not written here; StreamToFileAsync first writes it after
                // about a second, on failure, or at the end.
                await StreamToFileAsync(
                    responseStream,
                    fileStream,
                    progressInfo,
                    progressPath,
                    totalBytes,
                    currentAttempt,
                    rateLimiter,
                    progress,
                    cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Continues an earlier transfer by requesting bytes from the recorded offset and appending
        /// them to the existing partial file.
        /// </summary>
        private async Task DownloadWithRangeAsync(
            string url,
            string partialPath,
            string progressPath,
            ResumeContext resumeContext,
            long totalBytes,
            int currentAttempt,
            IDownloadRateLimiter rateLimiter,
            IProgress<DownloadProgress> progress,
            CancellationToken cancellationToken)
        {
            // The range starts at BytesDownloaded, which TryLoadResumeContext has checked against
            // the partial file's size, so the new bytes line up with the end of the file.
            using (var responseStream = await _httpClient.GetRangeAsync(
                url,
                resumeContext.BytesDownloaded,
                cancellationToken: cancellationToken).ConfigureAwait(false))
            using (var fileStream = _fileSystem.OpenAppend(partialPath))
            {
                // The saved ETag and first-start time are carried forward so the rewritten
                // progress file keeps describing the same server file and the same overall
                // download.
                var progressInfo = new DownloadProgressInfo
                {
                    ETag = resumeContext.ETag,
                    TotalBytes = totalBytes,
                    BytesDownloaded = resumeContext.BytesDownloaded,
                    Url = url,
                    LastUpdated = DateTimeOffset.UtcNow,
                    DownloadFirstStarted = resumeContext.DownloadFirstStarted
                };

                await StreamToFileAsync(
                    responseStream,
                    fileStream,
                    progressInfo,
                    progressPath,
                    totalBytes,
                    currentAttempt,
                    rateLimiter,
                    progress,
                    cancellationToken).ConfigureAwait(false);
            }
        }

        private async Task StreamToFileAsync(
            Stream responseStream,
            Stream fileStream,
            DownloadProgressInfo progressInfo,
            string progressPath,
            long totalBytes,
            int currentAttempt,
            IDownloadRateLimiter rateLimiter,
            IProgress<DownloadProgress> progress,
            CancellationToken cancellationToken)
        {
            // Buffer size sets the largest chunk per read and so the largest amount the rate
            // limiter is asked to wait for at once.
            var buffer = new byte[_retryConfig.BufferSize];
            var lastProgressWrite = DateTimeOffset.UtcNow;
            var streamStart = DateTimeOffset.UtcNow;
            // Remembered so the logged rates count only the bytes fetched by this stream, not
            // bytes from earlier attempts.
            var bytesAtStartOfStream = progressInfo.BytesDownloaded;
            var lastLoggedPercentage = 0;
            int bytesRead;

            try
            {
                while ((bytesRead = await responseStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) > 0)
                {
                    // The count is advanced only after a write succeeds, so the progress record
                    // never counts a chunk whose write failed.
                    await fileStream.WriteAsync(buffer, 0, bytesRead, cancellationToken).ConfigureAwait(false);
                    progressInfo.BytesDownloaded += bytesRead;

                    // Waiting after each write throttles the average rate by pausing before the
                    // next read.
                    await rateLimiter.WaitForBytesAsync(bytesRead, cancellationToken).ConfigureAwait(false);

                    // When the server gave no length, totalBytes is the fallback size, so the
                    // percentage is only an estimate.
                    if (totalBytes > 0)
                    {
                        var percentage = (int)((progressInfo.BytesDownloaded * 100) / totalBytes);
                        // Logs at most once per ten-point step. For example, jumping from 9% to
                        // 23% logs once and sets lastLoggedPercentage to 20, so the next log waits
                        // for 30%.
                        if (percentage >= lastLoggedPercentage + 10)
                        {
                            var elapsedSecondsForLog = (DateTimeOffset.UtcNow - streamStart).TotalSeconds;
                            var bytesAcquiredForLog = progressInfo.BytesDownloaded - bytesAtStartOfStream;
                            var rateMBps = elapsedSecondsForLog > 0
                                ? (bytesAcquiredForLog / (elapsedSecondsForLog * 1_000_000.0))
                                : 0;
                            Log.Info(
                                $"Download progress: {percentage}% ({progressInfo.BytesDownloaded / (1024 * 1024)}MB / {totalBytes / (1024 * 1024)}MB), rate={rateMBps:F2} MB/s");
                            lastLoggedPercentage = (percentage / 10) * 10;
                        }
                    }

                    var now = DateTimeOffset.UtcNow;
                    // Throttles both the progress-file write and the IProgress report to about
                    // once per ProgressUpdateIntervalSeconds, so small chunks do not cause a disk
                    // write each time.
                    if ((now - lastProgressWrite).TotalSeconds >= ProgressUpdateIntervalSeconds)
                    {
                        progressInfo.LastUpdated = now;
                        PersistProgress(progressPath, progressInfo);
                        lastProgressWrite = now;

                        progress?.Report(new DownloadProgress(
                            progressInfo.BytesDownloaded,
                            totalBytes,
                            currentAttempt,
                            DownloadState.Downloading));
                    }
                }
            }
            catch
            {
                // The bytes written before the failure are recorded so the next attempt can
                // append to them.
                PersistProgress(progressPath, progressInfo);
                // The original exception is rethrown after saving, so the retry loop still sees
                // the real failure type.
                throw;
            }

            progressInfo.LastUpdated = DateTimeOffset.UtcNow;
            // A final write records the complete byte count, so a progress file left behind by a
            // later failure still matches the partial file.
            PersistProgress(progressPath, progressInfo);

            var totalBytesDownloaded = progressInfo.BytesDownloaded - bytesAtStartOfStream;
            var elapsedSeconds = (DateTimeOffset.UtcNow - streamStart).TotalSeconds;
            var averageRateMBps = elapsedSeconds > 0
                ? (totalBytesDownloaded / (elapsedSeconds * 1_000_000.0))
                : 0;
            // The logged cap comes from the policy constant, not from the limit passed to this
            // call's rate limiter.
            var capMBps = DownloadPolicy.MaxDownloadBytesPerSecond / 1_000_000.0;
            Log.Info($"Download stream complete: {totalBytesDownloaded / (1024.0 * 1024):F1} MB in {elapsedSeconds:F1}s, rate={averageRateMBps:F2} MB/s, cap={capMBps:F2} MB/s");
        }

        /// <summary>
        /// Decides whether the existing side files may be resumed. Each check that fails deletes
        /// both files and returns a fresh context, and the checks run in order: both files exist,
        /// the JSON parses to a non-null object, the URL matches ignoring case, the ETags agree,
        /// the file size equals the recorded count, and the server accepts ranges.
        /// </summary>
        private ResumeContext TryLoadResumeContext(
            string partialPath,
            string progressPath,
            DownloadMetadata metadata,
            string url)
        {
            // Both files are required; a partial file without its progress record cannot be
            // trusted, and the missing one is not deleted here.
            if (!_fileSystem.FileExists(partialPath) || !_fileSystem.FileExists(progressPath))
            {
                Log.Debug("No partial/progress files found, starting fresh download");
                return ResumeContext.Fresh();
            }

            DownloadProgressInfo progressInfo;
            try
            {
                var json = _fileSystem.ReadAllText(progressPath);
                progressInfo = JsonConvert.DeserializeObject<DownloadProgressInfo>(json);
            }
            catch (Exception ex)
            {
                Log.Warning($"Failed to read progress file, starting fresh: {ex.Message}");
                CleanupPartialFiles(partialPath, progressPath);
                return ResumeContext.Fresh();
            }

            if (progressInfo == null)
            {
                Log.Warning("Progress file deserialized to null, starting fresh");
                CleanupPartialFiles(partialPath, progressPath);
                return ResumeContext.Fresh();
            }

            if (!string.Equals(progressInfo.Url, url, StringComparison.OrdinalIgnoreCase))
            {
                Log.Warning("Progress file URL mismatch, starting fresh");
                CleanupPartialFiles(partialPath, progressPath);
                return ResumeContext.Fresh();
            }

            // ETags are compared, case-sensitively, only when both sides have one; if either is
            // blank this check is skipped and resuming relies on URL and size alone.
            if (!string.IsNullOrWhiteSpace(metadata.ETag) &&
                !string.IsNullOrWhiteSpace(progressInfo.ETag) &&
                !string.Equals(metadata.ETag, progressInfo.ETag, StringComparison.Ordinal))
            {
                Log.Warning($"ETag mismatch: saved={progressInfo.ETag}, server={metadata.ETag}. Server file changed, starting fresh.");
                CleanupPartialFiles(partialPath, progressPath);
                return ResumeContext.Fresh();
            }

            // Catches a partial file that grew past, or fell short of, the last recorded count,
            // for example when a progress write failed or a write was cut off partway.
            var actualFileSize = _fileSystem.GetFileSize(partialPath);
            if (actualFileSize != progressInfo.BytesDownloaded)
            {
                Log.Warning($"Partial file size {actualFileSize} does not match progress {progressInfo.BytesDownloaded}, starting fresh");
                CleanupPartialFiles(partialPath, progressPath);
                return ResumeContext.Fresh();
            }

            // Checked last, so even a consistent partial file is discarded when the server cannot
            // serve ranges.
            if (!metadata.SupportsRangeRequests)
            {
                Log.Warning("Server does not support range requests, starting fresh");
                CleanupPartialFiles(partialPath, progressPath);
                return ResumeContext.Fresh();
            }

            Log.Info($"Resume context loaded: {progressInfo.BytesDownloaded} bytes already downloaded, ETag={progressInfo.ETag}");
            return ResumeContext.FromPartial(progressInfo.BytesDownloaded, progressInfo.ETag, progressInfo.DownloadFirstStarted);
        }

        private DiskSpaceCheckResult CheckDiskSpace(string destinationPath, long totalBytes, long alreadyDownloadedBytes)
        {
            // The fourth argument is a fixed 160 MiB (167,772,160 bytes) passed on to the checker.
            return _diskSpaceChecker.CheckSufficientSpace(
                destinationPath,
                totalBytes,
                alreadyDownloadedBytes,
                160L * 1024 * 1024);
        }

        private void FinalizeDownload(string partialPath, string progressPath, string destinationPath)
        {
            // Any existing destination file is removed first so that the partial file takes its
            // place.
            if (_fileSystem.FileExists(destinationPath))
            {
                _fileSystem.DeleteFile(destinationPath);
            }

            _fileSystem.MoveFile(partialPath, destinationPath);

            // Deleting the progress record after the move leaves no resume state behind. If the
            // process stops between the move and this delete, the next call finds no partial file
            // and starts fresh, since both files are needed to resume.
            if (_fileSystem.FileExists(progressPath))
            {
                _fileSystem.DeleteFile(progressPath);
            }

            Log.Debug($"Finalized download: renamed {partialPath} to {destinationPath}");
        }

        /// <summary>
        /// Errors are logged and swallowed so a failed progress write never stops the download; the
        /// resume checks later catch a record that disagrees with the file.
        /// </summary>
        private void PersistProgress(string progressPath, DownloadProgressInfo progressInfo)
        {
            try
            {
                var json = JsonConvert.SerializeObject(progressInfo, Formatting.Indented);
                _fileSystem.WriteAllText(progressPath, json);
            }
            catch (Exception ex)
            {
                Log.Warning($"Failed to persist progress file: {ex.Message}");
            }
        }

        /// <summary>
        /// Each file is deleted only if present; any failure is logged and swallowed, so callers go
        /// on as if cleanup had worked.
        /// </summary>
        private void CleanupPartialFiles(string partialPath, string progressPath)
        {
            try
            {
                if (_fileSystem.FileExists(partialPath))
                {
                    _fileSystem.DeleteFile(partialPath);
                }

                if (_fileSystem.FileExists(progressPath))
                {
                    _fileSystem.DeleteFile(progressPath);
                }
            }
            catch (Exception ex)
            {
                Log.Warning($"Failed to clean up partial files: {ex.Message}");
            }
        }

        private int CalculateBackoffDelayMs(int attempt)
        {
            // Doubles per attempt: with a 2 s base delay, attempt 0 gives 2000 ms, attempt 1 gives
            // 4000 ms and attempt 2 gives 8000 ms, before jitter is added.
            var exponentialDelayMs = (int)_retryConfig.BaseDelay.TotalMilliseconds * (1 << attempt);
            // Random jitter up to MaxJitterMilliseconds is added on top of the doubled delay.
            var jitterMs = _jitterGenerator.GetRandomJitterMs(_retryConfig.MaxJitterMilliseconds);
            return exponentialDelayMs + jitterMs;
        }

        /// <summary>
        /// Used only for the retry metric; any error reading the size is logged at debug level and
        /// reported as 0.
        /// </summary>
        private long GetBytesDownloadedFromPartial(string partialPath)
        {
            try
            {
                if (_fileSystem.FileExists(partialPath))
                {
                    return _fileSystem.GetFileSize(partialPath);
                }
            }
            catch (Exception ex)
            {
                Log.Debug($"Could not read partial file size for telemetry: {ex.Message}");
            }

            return 0L;
        }

        /// <summary>
        /// Cases are tried in order and the first match wins. TaskCanceledException derives from
        /// OperationCanceledException, so the timeout case must come before the general
        /// cancellation case, which would otherwise take it.
        /// </summary>
        private static DownloadFailureReason ClassifyException(Exception ex)
        {
            return ex switch
            {
                HttpRequestException httpEx => ClassifyHttpException(httpEx),
                UnauthorizedAccessException => new DownloadFailureReason(DownloadFailureType.FileAccessError),
                IOException ioEx => ClassifyIOException(ioEx),
                TaskCanceledException tce when tce.InnerException is TimeoutException =>
                    new DownloadFailureReason(DownloadFailureType.RequestTimeout),
                OperationCanceledException => new DownloadFailureReason(DownloadFailureType.Cancelled),
                _ => new DownloadFailureReason(DownloadFailureType.UnexpectedError)
            };
        }

        /// <summary>
        /// Inner socket or IO exceptions count as socket errors. Otherwise the message text is
        /// matched against substrings in a fixed order and the first hit wins, so a message holding
        /// both "404" and "500" is classed as 404. Any message with no match becomes
        /// UnexpectedError.
        /// </summary>
        private static DownloadFailureReason ClassifyHttpException(HttpRequestException httpEx)
        {
            if (httpEx.InnerException is SocketException)
            {
                return new DownloadFailureReason(DownloadFailureType.SocketError);
            }

            if (httpEx.InnerException is IOException)
            {
                return new DownloadFailureReason(DownloadFailureType.SocketError);
            }

            var message = httpEx.Message ?? string.Empty;

            if (message.Contains("401") || message.Contains("Unauthorized"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 401);
            }

            if (message.Contains("403") || message.Contains("Forbidden"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 403);
            }

            if (message.Contains("404") || message.Contains("Not Found"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 404);
            }

            if (message.Contains("408"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 408);
            }

            if (message.Contains("429"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 429);
            }

            if (message.Contains("500"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 500);
            }

            if (message.Contains("502"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 502);
            }

            if (message.Contains("503"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 503);
            }

            if (message.Contains("504"))
            {
                return new DownloadFailureReason(DownloadFailureType.HttpError, httpStatusCode: 504);
            }

            // Host-lookup text is matched only after all the status-code checks, so a message that
            // also holds a code is classed by the code.
            if (message.Contains("No such host") || message.Contains("name or service not known", StringComparison.OrdinalIgnoreCase))
            {
                return new DownloadFailureReason(DownloadFailureType.DnsResolutionFailed);
            }

            if (message.Contains("SSL") || message.Contains("TLS") || message.Contains("certificate"))
            {
                return new DownloadFailureReason(DownloadFailureType.TlsHandshakeFailed);
            }

            if (message.Contains("refused"))
            {
                return new DownloadFailureReason(DownloadFailureType.ConnectionRefused);
            }

            return new DownloadFailureReason(DownloadFailureType.UnexpectedError);
        }

        /// <summary>
        /// The two listed HResult values and the space-related phrases are classed as disk full
        /// while writing. Connection-related inner exceptions or messages count as socket errors,
        /// and any other IOException becomes DiskError.
        /// </summary>
        private static DownloadFailureReason ClassifyIOException(IOException ioEx)
        {
            var hResult = ioEx.HResult;

            if (hResult == unchecked((int)0x80070070) ||
                hResult == unchecked((int)0x80070027))
            {
                return new DownloadFailureReason(DownloadFailureType.DiskFullDuringWrite);
            }

            var message = ioEx.Message ?? string.Empty;
            if (message.Contains("No space left", StringComparison.OrdinalIgnoreCase) ||
                message.Contains("not enough space", StringComparison.OrdinalIgnoreCase))
            {
                return new DownloadFailureReason(DownloadFailureType.DiskFullDuringWrite);
            }

            // Network reads surface as IOException too, so these checks keep a dropped connection
            // from being reported as a disk problem.
            if (ioEx.InnerException is SocketException)
            {
                return new DownloadFailureReason(DownloadFailureType.SocketError);
            }

            if (message.Contains("connection", StringComparison.OrdinalIgnoreCase) &&
                message.Contains("reset", StringComparison.OrdinalIgnoreCase))
            {
                return new DownloadFailureReason(DownloadFailureType.SocketError);
            }

            if (message.Contains("Unable to read data from the transport connection", StringComparison.OrdinalIgnoreCase))
            {
                return new DownloadFailureReason(DownloadFailureType.SocketError);
            }

            return new DownloadFailureReason(DownloadFailureType.DiskError);
        }

        /// <summary>
        /// Immutable result of TryLoadResumeContext, built only through its two factory methods so
        /// that IsResume and the other values always agree.
        /// </summary>
        private class ResumeContext
        {
            public bool IsResume { get; }
            public long BytesDownloaded { get; }
            public string ETag { get; }
            public DateTimeOffset? DownloadFirstStarted { get; }

            private ResumeContext(bool isResume, long bytesDownloaded, string eTag, DateTimeOffset? downloadFirstStarted = null)
            {
                IsResume = isResume;
                BytesDownloaded = bytesDownloaded;
                ETag = eTag;
                DownloadFirstStarted = downloadFirstStarted;
            }

            /// <summary>
            /// A fresh context has no bytes, no ETag and no start time, so DownloadAsync keeps its
            /// own start time and the disk check counts nothing as already present.
            /// </summary>
            public static ResumeContext Fresh() => new ResumeContext(false, 0, null, null);

            /// <summary>
            /// Carries the verified byte offset, the ETag saved in the progress file and the
            /// original start time, for the range request and the progress record.
            /// </summary>
            public static ResumeContext FromPartial(long bytesDownloaded, string eTag, DateTimeOffset? downloadFirstStarted) =>
                new ResumeContext(true, bytesDownloaded, eTag, downloadFirstStarted);
        }
    }
}
