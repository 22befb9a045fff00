namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Checks available disk space on a volume. Used to verify free space BEFORE downloading,
    /// so the client can fail fast instead of downloading a multi-hundred-MB installer only
    /// to discover there is no space to write it.
    /// </summary>
    public interface IDiskSpaceChecker
    {
        /// <summary>
        /// Returns the number of bytes currently available on the volume backing <paramref name="path"/>.
        /// Implementations must never throw; if the query fails they return 0 so the caller's
        /// comparison fails closed (effectively treating the error as insufficient space).
        /// </summary>
        long GetAvailableSpaceBytes(string path);

        /// <summary>
        /// Checks whether the destination volume has enough free space to complete a download,
        /// accounting for bytes already downloaded (for resume support) and a configurable buffer.
        /// </summary>
        /// <param name="destinationPath">Directory where the download will be written.</param>
        /// <param name="requiredBytes">Total bytes the download is expected to occupy (usually Content-Length).</param>
        /// <param name="alreadyDownloadedBytes">Bytes already present on disk from a previous partial download (resume).</param>
        /// <param name="bufferBytes">Extra safety margin, defaults to 160 MB.</param>
        DiskSpaceCheckResult CheckSufficientSpace(
            string destinationPath,
            long requiredBytes,
            long alreadyDownloadedBytes = 0,
            long bufferBytes = DiskSpaceConstants.DefaultBufferBytes /* 160 MB */);
    }
}
