/*
 * Downloads files over HTTP through the shared HTTP worker, optionally saving them to disk through
 * the injected file service. DownloadFileAsync returns the body and status, or null on any
 * exception. DownloadAndSaveFileAsync builds on it and reports success as a bool, and
 * GetFileHeadersAsync sends a HEAD request to read the ETag and last-modified time without
 * downloading the body.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Storage;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker
{
    public class FileDownloadWorker : IFileDownloadWorker
    {
        private readonly IFile _fileWorker;
        private readonly IHttpClientWorker _httpClientWorker;

        public FileDownloadWorker(IFile file, IHttpClientWorker httpClientWorker)
        {
            _fileWorker = file;
            _httpClientWorker = httpClientWorker;
        }

        public async Task<FileDownloadResult> DownloadFileAsync(Uri uri)
        {
            // Stays null when the send or the read throws, so callers must treat null as failure.
            FileDownloadResult fileDownload = null;
            try
            {
                // The response is disposed when the block ends, after the body has been fully read
                // into memory.
                using (var response = await _httpClientWorker.SendAsync(HttpMethod.Get, uri).ConfigureAwait(false))
                {
                    var responseBase = new FileDownloadResult
                    {
                        ResponseContentByteArray = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false),
                        ReturnCode = response.StatusCode
                    };
                    fileDownload = responseBase;
                }
            }
            catch (Exception e)
            {
                // Every exception is logged and swallowed; the caller sees only the null result.
                Log.Error($"Exception while getting downloading file from URI: {uri}. Exception: {e}");
            }

            return fileDownload;
        }

        public async Task<bool> DownloadAndSaveFileAsync(Uri uri, string destinationFileName, string destinationFolder)
        {
            // The folder is created outside the try below, so a failure here propagates to the
            // caller instead of returning false.
            if (!Directory.Exists(destinationFolder))
            {
                Directory.CreateDirectory(destinationFolder);
            }

            // The path is joined by hand with the platform separator; folder "logos" and name
            // "a.png" give "logos/a.png" on Unix.
            var destinationFilePath = $"{destinationFolder}{Path.DirectorySeparatorChar}{destinationFileName}";

            try
            {
                var fileDownloadWorkerResponse = await DownloadFileAsync(uri).ConfigureAwait(false);

                // Only 200 counts as success; 204 or any redirect status also returns false, and
                // nothing is written.
                if (fileDownloadWorkerResponse == null || fileDownloadWorkerResponse.ReturnCode != HttpStatusCode.OK)
                {
                    Log.Warning($"Co-branding url returned a non-successful status: {fileDownloadWorkerResponse?.ReturnCode}");
                    return false;
                }

                // True is returned only after this save completes; an exception from the save is
                // caught below and returns false.
                await _fileWorker.SaveGenericFileAsync(destinationFilePath, fileDownloadWorkerResponse.ResponseContentByteArray);
            }
            catch (Exception e)
            {
                Log.Warning($"Encountered error while downloading from {uri} and saving to {destinationFilePath}: {e}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null on any exception, including when the target cannot be reached.
        /// </summary>
        public async Task<FileDownloadHeaderResult> GetFileHeadersAsync(Uri uri)
        {
            FileDownloadHeaderResult fileDownloadHeader = null;
            try
            {
                using (var response = await _httpClientWorker.SendAsync(HttpMethod.Head, uri).ConfigureAwait(false))
                {
                    // The ETag text has backslashes and quotes trimmed from both ends: "\"abc\""
                    // becomes abc, while a weak tag W/"abc" becomes W/"abc, since only leading and
                    // trailing characters are removed.
                    fileDownloadHeader = new FileDownloadHeaderResult
                    {
                        StatusCode = response.StatusCode,
                        ETag = response.Headers.ETag?.ToString().TrimStart('\\', '"').TrimEnd('\\', '"'),
                        LastUpdated = response.Content.Headers?.LastModified
                    };
                }
            }
            catch (Exception)
            {
                // The exception itself is not logged, only the URI, and the method returns null.
                Log.Warning(
                    $"Exception while getting file headers from URI: {uri}. This is expected when client branding is not enabled.");
            }

            return fileDownloadHeader;
        }
    }
}
